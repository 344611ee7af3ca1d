/*
 * Replicated ECS component storing a two-dimensional float offset, synchronized to clients by
 * Netcode.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct MinionOrbitCD : IComponentData
    {
        [GhostField] public float2 orbitOffset;
    }
}
