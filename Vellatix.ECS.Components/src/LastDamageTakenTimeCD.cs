/*
 * Replicated ECS component storing one NetworkTick value, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct LastDamageTakenTimeCD : IComponentData
    {
        [GhostField] public NetworkTick lastDamageTick;
    }
}
