using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Burning condition; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct BurningConditionCD : IComponentData, IEnableableComponent
    {
    }
}
