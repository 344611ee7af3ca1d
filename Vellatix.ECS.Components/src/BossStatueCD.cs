/*
 * Replicated statue state: two flags and a float load-up timer, sent to all clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct BossStatueCD : IComponentData
    {
        [GhostField] public bool doneLoadingUp;
        [GhostField] public bool hasCrystal;
        [GhostField] public float electricityLoadUpTimer;
    }
}
