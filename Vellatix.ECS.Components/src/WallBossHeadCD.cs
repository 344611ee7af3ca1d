/*
 * Replicated ECS component holding one Entity reference, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct WallBossHeadCD : IComponentData
    {
        [GhostField] public Entity mainEntity;
    }
}
