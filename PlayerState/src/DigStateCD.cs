/*
 * Replicated dig state: a place-at position and a tick timer.
 */
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace PlayerState
{
    public struct DigStateCD : IComponentData
    {
        [GhostField] public float3 positionToPlaceAt;
        [GhostField] public TickTimer placeDuration;
    }
}
