/*
 * Turns a container's authoring component into simulation data: the width, height and length
 * ranges of the area, the element limit and the element prefab reference. It also ensures the
 * initialization component and three element buffers exist. It then tags the container by the
 * movement authoring found on its element.
 */
using VellatixConversion;
using UnityEngine;
using ContainedMiniSim.Authoring;
using ContainedMiniSim.Components;
using Unity.Mathematics;

namespace ContainedMiniSim.Converters
{
    public class ContainedMiniSimConverter : SingleAuthoringComponentConverter<ContainedMiniSimAuthoring>
    {
        protected override void Convert(ContainedMiniSimAuthoring authoring)
        {
            AddComponentData(new ContainedMiniSimDimensionsCD()
            {
                simulateAreaMinMaxWidth = (float2)authoring.simulateAreaMinMaxWidth,
                simulateAreaMinMaxHeight = (float2)authoring.simulateAreaMinMaxHeight,
                simulateAreaMinMaxLength = (float2)authoring.simulateAreaMinMaxLength
            });

            // With no simulated element set, the entity field keeps its default value and no
            // prefab dependency is requested.
            AddComponentData(new ContainedMiniSimContainerCD()
            {
                maxNumberOfSimulatedElements = authoring.maxNumberOfSimulatedElements,
                simulatedEntity = authoring.simulatedEntity == null ? default : GetPrefabDependency(authoring.simulatedEntity.gameObject)
            });
                
            EnsureHasComponent<ContainedMiniSimInitialized>(false);
            EnsureHasBuffer<ContainedMiniSimElementBuffer>();
            EnsureHasBuffer<ContainedMiniSimElementVisualBuffer>();
            EnsureHasBuffer<ContainedMiniSimElementLastVisualBuffer>();

            ContainedMiniSimElementAuthoring simulatedEntity = authoring.simulatedEntity;

            if (simulatedEntity == null)
                return;

            // An element carrying both movement authorings gets both tags, and one carrying
            // neither gets no tag.
            if (simulatedEntity.TryGetComponent(out TerrariumCritterMovementAuthoring _))
                EnsureHasComponent<TerrariumTagCD>();

            if (simulatedEntity.TryGetComponent(out AquariumFishMovementAuthoring _))
                EnsureHasComponent<AquariumTagCD>();

        }
    }
}
