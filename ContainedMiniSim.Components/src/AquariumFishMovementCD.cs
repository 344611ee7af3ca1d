/*
 * Unity ECS component holding per-entity movement state: a target point, two ranges packed as
 * float2, and a timer, flag and speeds; it has no logic.
 */
using System.Runtime.ExceptionServices;
using Unity.Entities;
using Unity.Mathematics;

namespace ContainedMiniSim.Components
{
    public struct AquariumFishMovementCD : IComponentData
    {
        public float3 targetPosition;
        public float2 swimSpeedMinMax;
        public float2 idleTimeMinMax;

        public float idleTimer;
        public bool isMoving;
        public float smoothingFactor;
        public float speed;
    }
}
