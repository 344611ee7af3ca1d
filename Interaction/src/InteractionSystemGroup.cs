/*
 * Groups interaction systems into Netcode's predicted simulation on both server and client, ahead
 * of the player-state update that follows physics.
 */
using Unity.Entities;
using Unity.NetCode;
using UnityEngine.Scripting;

namespace Interaction
{
    [UpdateInGroup(typeof(PredictedSimulationSystemGroup))]
    [UpdateBefore(typeof(PlayerState.UpdatePlayerStateAfterPhysicsSystem))]
    [WorldSystemFilter(WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation)]
    public class InteractionSystemGroup : ComponentSystemGroup {
        /// <summary>
        /// Preserve keeps this empty constructor from code stripping, because the world creates the
        /// group through reflection.
        /// </summary>
        [Preserve]
        public InteractionSystemGroup() {}
    }
}
