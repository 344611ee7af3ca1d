/*
 * Replicated ECS component storing one bool flag, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct MerchantCD : IComponentData
    {
        [GhostField] public bool hasNewItems;
    }
}
