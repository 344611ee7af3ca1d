/*
 * Replicated state of an event terminal: two flags and two floats, each marked for network
 * synchronization.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct EventTerminalCD : IComponentData
    {
        [GhostField] public bool terminalIsActive;
        [GhostField] public float timerSpeed;
        [GhostField] public float timer;
        [GhostField] public bool anyPlayerIsInsideZone;
    }
}
