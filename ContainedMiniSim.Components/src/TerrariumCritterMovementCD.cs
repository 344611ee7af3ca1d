/*
 * Unity ECS component with a target point, idle timer, moving flag, speed and an idle-time range.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace ContainedMiniSim.Components
{
    public struct TerrariumCritterMovementCD : IComponentData
    {
        public float3 targetPosition;
        public float idleTimer;
        public bool isMoving;

        public float moveSpeed;
        public float2 minMaxIdleTime;
    }
}
