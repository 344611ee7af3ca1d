/*
 * Each presentation frame, this system consumes the enabled local exit and use trigger flags on
 * entities and invokes the matching callback lists on each entity's referenced interactable
 * object, running exit callbacks before use callbacks.
 */
using Unity.Entities;
using UnityEngine.Events;

namespace Interaction
{
    [UpdateInGroup(typeof(LocalPresentationCueSystemGroup))]
    [WorldSystemFilter(WorldSystemFilterFlags.Presentation)]
    public partial struct LocalInteractionSystem : ISystem
    {
        public void OnUpdate(ref SystemState state)
        {
            foreach (var (cd, entity) in SystemAPI.Query<InteractableObjectReferenceCD>()
                             .WithAll<LocalExitInteractionTriggerCD>().WithEntityAccess())
            {
                // Disabling the flag before anything else makes each trigger fire once per
                // enabling.
                SystemAPI.SetComponentEnabled<LocalExitInteractionTriggerCD>(entity, false);
                var interactable = cd.Value.Value;
                // A missing interactable skips only the callbacks, since its trigger has already
                // been cleared.
                if (interactable == null) continue;
                foreach (var onUnuseAction in interactable.onTriggerExitActions)
                {
                    onUnuseAction.Invoke();
                }
            }

            // Use triggers are handled the same way, after all exit triggers.
            foreach (var (cd, entity) in SystemAPI.Query<InteractableObjectReferenceCD>()
                         .WithAll<LocalUseInteractionTriggerCD>().WithEntityAccess())
            {
                SystemAPI.SetComponentEnabled<LocalUseInteractionTriggerCD>(entity, false);
                var interactable = cd.Value.Value;
                if (interactable == null) continue;
                foreach (var onUseAction in interactable.onUseActions)
                {
                    onUseAction.Invoke();
                }
            }
        }
    }
}
