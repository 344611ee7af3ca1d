/*
 * Buffer element carrying one replicated flag, synchronized as a ghost field.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct EventTerminalElectricityEntityBuffer : IBufferElementData
    {
        [GhostField] public bool isActive;
    }
}
