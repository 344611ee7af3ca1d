using UnityEngine;

namespace ContainedMiniSim.Authoring
{
    /// <summary>
    /// A container that simulates maxNumberOfSimulatedElements copies of its element inside
    /// the box given as (min, max) per axis.
    /// </summary>
    public class ContainedMiniSimAuthoring : MonoBehaviour
    {
        public Vector2 simulateAreaMinMaxWidth;
        public Vector2 simulateAreaMinMaxHeight;
        public Vector2 simulateAreaMinMaxLength;
        public int maxNumberOfSimulatedElements;
        public ContainedMiniSimElementAuthoring simulatedEntity;
    }
}
