using UnityEngine;

namespace ContainedMiniSim.Authoring
{
    /// <summary>
    /// How a terrarium critter moves; the idle range is (min, max).
    /// </summary>
    public class TerrariumCritterMovementAuthoring : MonoBehaviour
    {
        public float speed;
        public Vector2 minMaxIdleTime;
    }
}
