using Unity.Entities;
using UnityEngine.Scripting;

/// <summary>
/// Presentation systems that turn local state into what the player sees and hears.
/// </summary>
[WorldSystemFilter(WorldSystemFilterFlags.Presentation)]
[UpdateInGroup(typeof(PresentationSystemGroup))]
public class LocalPresentationCueSystemGroup : ComponentSystemGroup
{
    [Preserve]
    public LocalPresentationCueSystemGroup()
    {
    }
}
