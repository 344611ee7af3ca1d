/*
 * Replicated spawn state held as a CoreBossSpawnState enum value.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct CoreBossSpawnCD : IComponentData
    {
        [GhostField] public CoreBossSpawnState state;
    }
}
