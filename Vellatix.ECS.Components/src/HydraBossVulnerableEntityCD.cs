/*
 * Replicated ECS component holding one Entity reference, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct HydraBossVulnerableEntityCD : IComponentData
    {
        [GhostField] public Entity entity;
    }
}
