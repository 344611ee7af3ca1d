/*
 * Dynamic buffer element wrapping a whole visual component value per entry.
 */
using Unity.Entities;

namespace ContainedMiniSim.Components
{
    public struct ContainedMiniSimElementVisualBuffer : IBufferElementData
    {
        public ContainedMiniSimElementVisualCD elementVisual;
    }
}
