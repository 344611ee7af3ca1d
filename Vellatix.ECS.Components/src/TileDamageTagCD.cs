using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Tile-damage tag; only the enabled bit is replicated.</summary>
    [GhostEnabledBit]
    public struct TileDamageTagCD : IComponentData, IEnableableComponent
    {
    }
}
