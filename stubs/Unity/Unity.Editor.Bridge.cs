// Stand-in for the Unity editor bridge: the base class the project's bridge derives from.
using UnityEngine.UIElements;

namespace Unity.Editor.Bridge
{
    public class VisualElementBridge : VisualElement
    {
    }
}
