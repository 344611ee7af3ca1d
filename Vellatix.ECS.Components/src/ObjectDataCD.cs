/*
 * Replicated ECS component holding an ObjectID plus three ints, amount, variation and
 * variationUpdateCount, all synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct ObjectDataCD : IComponentData
    {
        [GhostField] public ObjectID objectID;
        [GhostField] public int amount;
        [GhostField] public int variation;
        [GhostField] public int variationUpdateCount;
    }
}
