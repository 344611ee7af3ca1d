using Unity.Entities;

namespace Interaction
{
    /// <summary>
    /// Picks each interactor's closest interactable before a use press is handled.
    /// </summary>
    [UpdateInGroup(typeof(InteractionSystemGroup))]
    [WorldSystemFilter(WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation)]
    public partial struct UpdateSelectedInteractableSystem : ISystem
    {
    }
}
