using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Radioactive condition; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct RadioActiveConditionCD : IComponentData, IEnableableComponent
    {
    }
}
