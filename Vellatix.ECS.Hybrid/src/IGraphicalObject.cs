using Unity.Entities;
using Unity.Core;

namespace Vellatix.ECS.Hybrid
{
    /// <summary>
    /// Combines the spawn and despawn contracts with a per-frame update, so one implementer owns a
    /// visual's whole lifetime for an entity.
    /// </summary>
    public interface IGraphicalObject : IGraphicalSpawn, IGraphicalDespawn
    {
        /// <summary>
        /// <para>Called once per graphical update. This usually occurs during Unity's Update function and can be safely assumed.</para>
        /// <para>If multithreading is utilized this is most efficient to use 
        /// and only perform graphical updates on objects in view of the camera.</para>
        /// <para>Graphical updates that are not dependant on entity variables can safely be performed here.</para>
        /// <para>To perform graphical updates which depend on entity variables any spawned MonoBehavior in the spawn
        /// chain should add itself to spawnedObjects when instantiated and remove itself from the list 
        /// when <see cref="IGraphicalDespawn.Despawn"/> is called.</para>
        /// </summary>
        void GraphicalUpdate(Entity entity, EntityManager entityManager, TimeData timeData);
    }

    public interface IGraphicalSpawn
    {
        /// <summary>
        /// Called when the entity appears; creates the visuals that GraphicalUpdate will later
        /// refresh.
        /// </summary>
        void Spawn(Entity entity, EntityManager entityManager);
    }

    public interface IGraphicalDespawn
    {
        /// <summary>
        /// Called when the entity disappears; objects that registered themselves in spawnedObjects
        /// should remove themselves here.
        /// </summary>
        void Despawn(Entity entity, EntityManager entityManager);
    }
}
