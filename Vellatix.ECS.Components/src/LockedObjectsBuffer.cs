/*
 * Dynamic buffer element holding one bool, with each entry synchronized to clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct LockedObjectsBuffer : IBufferElementData
    {
        [GhostField] public bool Value;
    }
}
