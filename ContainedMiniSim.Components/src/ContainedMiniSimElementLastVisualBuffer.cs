/*
 * Dynamic buffer element storing one integer animation counter per entry.
 */
using Unity.Entities;

namespace ContainedMiniSim.Components
{
    public struct ContainedMiniSimElementLastVisualBuffer : IBufferElementData
    {
        public int lastAnimationCounter;
    }
}
