using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Acid condition; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct AffectedByAcidConditionCD : IComponentData, IEnableableComponent
    {
    }
}
