/*
 * Replicated ECS component with two ints, a current pierce count and a pierce amount, both
 * synchronized.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PiercingProjectileCD : IComponentData
    {
        [GhostField] public int currentPiercedEnemiesCount;
        [GhostField] public int piercesEnemiesAmount;
    }
}
