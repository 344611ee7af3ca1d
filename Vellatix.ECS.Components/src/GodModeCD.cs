using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>God-mode tag; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct GodModeCD : IComponentData, IEnableableComponent
    {
    }
}
