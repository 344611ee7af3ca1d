/*
 * Dynamic buffer element wrapping one Entity, so one entity can hold many.
 */
using Unity.Entities;

namespace ContainedMiniSim.Components
{
    public struct ContainedMiniSimElementBuffer : IBufferElementData
    {
        public Entity entity;
    }
}
