using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Physics-off tag; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct DisablePhysicsCD : IComponentData, IEnableableComponent
    {
    }
}
