/*
 * Replicated 3D direction vector, sent as a float3 to all clients.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct DirectionCD : IComponentData
    {
        [GhostField] public float3 direction;
    }
}
