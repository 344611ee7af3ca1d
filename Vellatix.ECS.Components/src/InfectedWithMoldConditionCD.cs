using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Mold infection condition; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct InfectedWithMoldConditionCD : IComponentData, IEnableableComponent
    {
    }
}
