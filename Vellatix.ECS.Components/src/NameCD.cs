/*
 * Replicated ECS component holding one fixed-size 64-byte string, synchronized to clients.
 */
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct NameCD : IComponentData
    {
        [GhostField] public FixedString64Bytes Value;
    }
}
