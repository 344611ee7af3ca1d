using UnityEngine;

namespace ContainedMiniSim.Authoring
{
    /// <summary>
    /// Marks the element prefab that a container simulates.
    /// </summary>
    public class ContainedMiniSimElementAuthoring : MonoBehaviour
    {
    }
}
