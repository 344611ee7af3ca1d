using Unity.Entities;

namespace ContainedMiniSim.Components
{
    /// <summary>
    /// Enabled once a container has spawned its elements.
    /// </summary>
    public struct ContainedMiniSimInitialized : IComponentData, IEnableableComponent
    {
    }
}
