using UnityEngine;

namespace ContainedMiniSim
{
    /// <summary>
    /// One fish visual of an aquarium: the animation it plays, facing and flip.
    /// </summary>
    public class AquariumFish : MonoBehaviour
    {
        public int animation;
        public int orientationHash;
        public bool flipX;
        public int timesPlayed;

        public void Play(int animation, int orientationHash, bool flipX)
        {
            this.animation = animation;
            this.orientationHash = orientationHash;
            this.flipX = flipX;
            timesPlayed++;
        }
    }
}
