/*
 * Unity ECS component for one visual: a position, integer animation state, an orientation hash and
 * a flip flag.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace ContainedMiniSim.Components
{
    public struct ContainedMiniSimElementVisualCD : IComponentData
    {
        public float3 position;

        public int animation;
        public int animationCounter;
        public int orientationHash;
        public bool flipX;
    }
}
