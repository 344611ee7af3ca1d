/*
 * Replicated tick timer, registered below for delivery to all clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct DestroyTimerCD : IComponentData
    {
        [GhostField] public TickTimer timer;
    }
}
