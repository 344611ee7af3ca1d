using Unity.Entities;
using Unity.NetCode;

namespace PlayerState
{
    /// <summary>
    /// Updates the player's state once physics has moved it.
    /// </summary>
    [UpdateInGroup(typeof(PredictedSimulationSystemGroup))]
    [WorldSystemFilter(WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation)]
    public partial struct UpdatePlayerStateAfterPhysicsSystem : ISystem
    {
    }
}
