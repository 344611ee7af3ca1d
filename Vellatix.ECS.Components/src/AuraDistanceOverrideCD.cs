/*
 * Replicated float distance for the aura, sent to all clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct AuraDistanceOverrideCD : IComponentData
    {
        [GhostField] public float distance;
    }
}
