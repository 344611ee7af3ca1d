using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Clone tag; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct IsCloneCD : IComponentData, IEnableableComponent
    {
    }
}
