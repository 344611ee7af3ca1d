/*
 * Ensures each converted element has dimension, visual and random components, without setting any
 * values, so no authoring field is read.
 */
using ContainedMiniSim.Authoring;
using ContainedMiniSim.Components;
using VellatixConversion;

namespace ContainedMiniSim.Converters
{
    public class ContainedMiniSimElementConverter : SingleAuthoringComponentConverter<ContainedMiniSimElementAuthoring>
    {
        protected override void Convert(ContainedMiniSimElementAuthoring authoring)
        {
            EnsureHasComponent<ContainedMiniSimDimensionsCD>();
            EnsureHasComponent<ContainedMiniSimElementVisualCD>();
            EnsureHasComponent<RandomCD>();
        }
    }
}
