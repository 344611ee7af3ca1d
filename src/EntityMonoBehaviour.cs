using Unity.Entities;
using UnityEngine;

/// <summary>
/// A MonoBehaviour that shows an entity.
/// </summary>
public class EntityMonoBehaviour : MonoBehaviour
{
    public Entity entity;
}
