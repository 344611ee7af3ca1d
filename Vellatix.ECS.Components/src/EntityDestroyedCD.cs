using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Enableable; the enabled bit is replicated with the destroy timer.</summary>
    [GhostEnabledBit]
    public struct EntityDestroyedCD : IComponentData, IEnableableComponent
    {
        [GhostField] public TickTimer destroyTimer;
    }
}
