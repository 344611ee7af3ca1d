/*
 * Unity ECS component describing the simulated area as three float2 ranges, one per axis.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace ContainedMiniSim.Components
{
    public struct ContainedMiniSimDimensionsCD : IComponentData
    {
        public float2 simulateAreaMinMaxWidth;
        public float2 simulateAreaMinMaxHeight;
        public float2 simulateAreaMinMaxLength;
    }
}
