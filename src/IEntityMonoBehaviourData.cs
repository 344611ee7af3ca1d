/*
 * Gives access to an entity's Unity GameObject and Transform together with its ObjectInfo.
 */
using UnityEngine;

public interface IEntityMonoBehaviourData
{
    GameObject GameObject { get; }
    Transform Transform { get; }
    ObjectInfo ObjectInfo { get; }
}
