/*
 * Replicated ECS component wrapping one TickTimer value, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PlayerAttackCooldownCD : IComponentData
    {
        [GhostField] public TickTimer cooldown;
    }
}
