/*
 * An empty marker component: having it on an entity is the only information it carries.
 */
using Unity.Entities;

namespace ContainedMiniSim.Components
{
    public struct AquariumTagCD : IComponentData
    {
    }
}
