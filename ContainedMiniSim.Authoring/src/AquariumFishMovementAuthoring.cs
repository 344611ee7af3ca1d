using UnityEngine;

namespace ContainedMiniSim.Authoring
{
    /// <summary>
    /// How an aquarium fish swims; the ranges are (min, max).
    /// </summary>
    public class AquariumFishMovementAuthoring : MonoBehaviour
    {
        public Vector2 swimSpeedMinMax;
        public Vector2 idleTimeMinMax;
        public float smoothingFactor;
    }
}
