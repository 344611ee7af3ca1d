using System.Collections.Generic;
using Unity.Entities;

/// <summary>
/// Remembers which EntityMonoBehaviour shows which entity.
/// </summary>
public class EntityMonoMemory
{
    private readonly Dictionary<Entity, EntityMonoBehaviour> entityMonos = new Dictionary<Entity, EntityMonoBehaviour>();

    public void SetEntityMono(Entity entity, EntityMonoBehaviour entityMono)
    {
        entityMono.entity = entity;
        entityMonos[entity] = entityMono;
    }

    /// <summary>
    /// The MonoBehaviour that shows the entity, or null.
    /// </summary>
    public EntityMonoBehaviour GetEntityMono(Entity entity) =>
        entityMonos.TryGetValue(entity, out var entityMono) ? entityMono : null;
}
