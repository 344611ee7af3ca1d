/*
 * Unity ECS component data that stores two float3 values per entity, Previous and Current.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace MotionSmoothing
{
    public struct PhysicsAccelerationInterpolatedValuesCD : IComponentData
    {
        public float3 Previous;
        public float3 Current;
    }
}
