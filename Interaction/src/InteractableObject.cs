using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Interaction
{
    /// <summary>
    /// The scene object of an interactable, with what happens locally when an interactor leaves it
    /// or uses it.
    /// </summary>
    public class InteractableObject : MonoBehaviour
    {
        public List<UnityEvent> onTriggerExitActions = new List<UnityEvent>();
        public List<UnityEvent> onUseActions = new List<UnityEvent>();
    }
}
