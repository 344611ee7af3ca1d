/*
 * Replicated squash-bugs flag plus the 2D position of the last damage.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct DealDamageToCrittersCD : IComponentData
    {
        [GhostField] public bool squashBugs;
        [GhostField] public float2 lastDamagePos;
    }
}
