/*
 * A tag with no data whose enabled state alone is replicated, for every prefab type but not for
 * child entities.
 */
using Vellatix.ECS.Components.Generated;
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    [GhostComponent(PrefabType = GhostPrefabType.All,
                    SendDataForChildEntity = false)]
    [GhostEnabledBit]
    public struct IndestructibleCD : IComponentData, IEnableableComponent
    {
    }
}
