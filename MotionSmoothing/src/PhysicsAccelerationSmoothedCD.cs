/*
 * Unity ECS component data that stores a single float3 Value per entity.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace MotionSmoothing
{
    public struct PhysicsAccelerationSmoothedCD : IComponentData
    {
        public float3 Value;
    }
}
