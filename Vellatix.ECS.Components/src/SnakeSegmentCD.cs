/*
 * Replicated ECS component storing two ints, a group index and an index, both synchronized.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct SnakeSegmentCD : IComponentData
    {
        [GhostField] public int groupIndex;
        [GhostField] public int index;
    }
}
