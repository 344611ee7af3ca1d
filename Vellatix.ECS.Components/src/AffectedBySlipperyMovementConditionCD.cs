using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Slippery-movement condition; the enabled bit is replicated with the velocity.</summary>
    [GhostEnabledBit]
    public struct AffectedBySlipperyMovementConditionCD : IComponentData, IEnableableComponent
    {
        [GhostField] public float3 previousVelocity;
    }
}
