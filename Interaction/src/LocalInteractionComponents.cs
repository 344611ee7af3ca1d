using Unity.Entities;

namespace Interaction
{
    /// <summary>
    /// Links an interactable entity to its scene object.
    /// </summary>
    public struct InteractableObjectReferenceCD : IComponentData
    {
        public UnityObjectRef<InteractableObject> Value;
    }

    /// <summary>
    /// Enabled when an interactor has left the interactable; the local exit actions then run once.
    /// </summary>
    public struct LocalExitInteractionTriggerCD : IComponentData, IEnableableComponent
    {
    }

    /// <summary>
    /// Enabled when an interactor has used the interactable; the local use actions then run once.
    /// </summary>
    public struct LocalUseInteractionTriggerCD : IComponentData, IEnableableComponent
    {
    }
}
