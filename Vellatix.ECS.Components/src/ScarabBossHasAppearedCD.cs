/*
 * Replicated ECS component holding a single bool, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct ScarabBossHasAppearedCD : IComponentData
    {
        [GhostField] public bool Value;
    }
}
