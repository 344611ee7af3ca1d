/*
 * Copies a terrarium critter's speed and idle time range from its authoring component into a new
 * TerrariumCritterMovementCD. The speed is stored as moveSpeed, and the idle range is assigned
 * without a cast.
 */
using ContainedMiniSim.Authoring;
using ContainedMiniSim.Components;
using VellatixConversion;

namespace ContainedMiniSim.Converters
{
    public class TerrariumCritterMovementConverter : SingleAuthoringComponentConverter<TerrariumCritterMovementAuthoring>
    {
        protected override void Convert(TerrariumCritterMovementAuthoring authoring)
        {
            AddComponentData(new TerrariumCritterMovementCD()
            {
                moveSpeed = authoring.speed,
                minMaxIdleTime = authoring.minMaxIdleTime
            }); 
        }
    }
}
