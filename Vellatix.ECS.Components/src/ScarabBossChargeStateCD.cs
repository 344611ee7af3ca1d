/*
 * Replicated ECS component storing one int state value, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct ScarabBossChargeStateCD : IComponentData
    {
        [GhostField] public int internalState;
    }
}
