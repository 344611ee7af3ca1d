/*
 * Two int fields, each marked for replication as a ghost field.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct EnemyStagesStateCD : IComponentData
    {
        [GhostField] public int currentStage;
        [GhostField] public int maxStages;
    }
}
