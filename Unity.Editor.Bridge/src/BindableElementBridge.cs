/*
 * Subclasses VisualElementBridge, adding only an explicit public parameterless constructor.
 */
using UnityEngine.UIElements;

namespace Unity.Editor.Bridge
{
    class BindableElementBridge : VisualElementBridge
    {
        /// <summary>
        /// Empty body, so construction only runs the base class's parameterless constructor.
        /// </summary>
        public BindableElementBridge()
        {
        }
    }
}
