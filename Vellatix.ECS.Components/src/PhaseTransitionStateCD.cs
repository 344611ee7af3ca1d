/*
 * Replicated ECS component with two int values and one bool flag, all three synchronized to
 * clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PhaseTransitionStateCD : IComponentData
    {
        [GhostField] public int currentSyncedPhase;
        [GhostField] public int internalState;
        [GhostField] public bool isInvulnerable;
    }
}
