/*
 * Replicated 2D velocity stored as a float2, sent to all clients.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct EffectiveVelocityCD : IComponentData
    {
        [GhostField] public float2 Value;
    }
}
