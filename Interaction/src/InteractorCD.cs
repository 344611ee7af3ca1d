/*
 * Marks an entity that can interact, replicating its closest interactable while keeping a local
 * trigger flag.
 */
using Vellatix.ECS.Extensions;
using Unity.Entities;
using Unity.NetCode;

namespace Interaction
{
    public struct InteractorCD : IComponentData, IEnableableComponent
    {
        [GhostField] public Entity currentClosestInteractable;

        public bool interactTriggered;

        public readonly bool CanConsumeInteract() => interactTriggered;

        /// <summary>
        /// Clears the flag on success, so each trigger is consumed only once.
        /// </summary>
        public bool TryConsumeInteract()
        {
            if (interactTriggered)
            {
                interactTriggered = false;
                return true;
            }
            return false;
        }
    }
}
