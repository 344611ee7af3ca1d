/*
 * Unity ECS component data that keeps one float3 Value on each entity carrying it.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace MotionSmoothing
{
    public struct PhysicsVelocitySmoothedCD : IComponentData
    {
        public float3 Value;
    }
}
