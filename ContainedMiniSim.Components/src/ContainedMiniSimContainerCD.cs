/*
 * Unity ECS component pairing an element limit with one entity reference.
 */
using Unity.Entities;

namespace ContainedMiniSim.Components
{
    public struct ContainedMiniSimContainerCD : IComponentData
    {
        public int maxNumberOfSimulatedElements;
        public Entity simulatedEntity;
    }
}
