/*
 * Replicated ECS component storing two int indices, a source and a target, both synchronized.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct QuickSwapTorchCD : IComponentData
    {
        [GhostField] public int swappedTorchFromIndex;
        [GhostField] public int swappedTorchToIndex;
    }
}
