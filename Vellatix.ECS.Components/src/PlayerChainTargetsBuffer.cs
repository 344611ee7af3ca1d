/*
 * Dynamic buffer element holding one float3 position, with each entry synchronized to clients.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PlayerChainTargetsBuffer : IBufferElementData
    {
        [GhostField] public float3 targetPosition;
    }
}
