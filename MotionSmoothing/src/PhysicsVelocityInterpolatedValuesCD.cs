/*
 * Unity ECS component that pairs a Previous and a Current float3 on one entity.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace MotionSmoothing
{
    public struct PhysicsVelocityInterpolatedValuesCD : IComponentData
    {
        public float3 Previous;
        public float3 Current;
    }
}
