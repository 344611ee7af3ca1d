using System.Collections.Generic;
using UnityEngine;

namespace ContainedMiniSim
{
    /// <summary>
    /// Shows an aquarium container: fish visual i follows simulated element i, at the element's
    /// position inside the aquarium.
    /// </summary>
    public class Aquarium : EntityMonoBehaviour
    {
        public List<AquariumFish> fishVisuals = new List<AquariumFish>();

        public void UpdateSimulationPosition(int index, Vector3 position)
        {
            var origin = transform.position;
            fishVisuals[index].transform.position = new Vector3(origin.x + position.x, origin.y + position.y, origin.z + position.z);
        }

        public void PlayAnimationForVisual(int index, int animation, int orientationHash, bool flipX)
        {
            fishVisuals[index].Play(animation, orientationHash, flipX);
        }
    }
}
