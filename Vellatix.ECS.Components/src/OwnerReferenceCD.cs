/*
 * Replicated ECS component holding one Entity reference, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct OwnerReferenceCD : IComponentData
    {
        [GhostField] public Entity owner;
    }
}
