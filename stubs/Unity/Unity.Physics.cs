// Stand-in for Unity.Physics: nothing is simulated; the group gives physics systems their place
// in the frame, and PhysicsVelocity marks a moving body.
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Physics
{
    public struct PhysicsVelocity : IComponentData
    {
        public float3 Linear;
        public float3 Angular;
    }
}

namespace Unity.Physics.Systems
{
    [UpdateInGroup(typeof(SimulationSystemGroup))]
    public class PhysicsSystemGroup : ComponentSystemGroup
    {
    }
}
