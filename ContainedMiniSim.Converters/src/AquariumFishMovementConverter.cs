/*
 * Copies an aquarium fish's movement settings from its authoring component into a new
 * AquariumFishMovementCD. The swim speed and idle time ranges are cast to float2, and the
 * smoothing factor is copied as is.
 */
using ContainedMiniSim.Authoring;
using ContainedMiniSim.Components;
using VellatixConversion;
using Unity.Mathematics;

namespace ContainedMiniSim.Converters
{
    public class AquariumFishMovementConverter : SingleAuthoringComponentConverter<AquariumFishMovementAuthoring>
    {
        protected override void Convert(AquariumFishMovementAuthoring authoring)
        {
            AddComponentData(new AquariumFishMovementCD()
            {
                swimSpeedMinMax = (float2)authoring.swimSpeedMinMax,
                idleTimeMinMax = (float2)authoring.idleTimeMinMax,
                smoothingFactor = authoring.smoothingFactor
            });
        }
    }
}
