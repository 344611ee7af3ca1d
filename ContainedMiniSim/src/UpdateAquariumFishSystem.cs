/*
 * Runs in the presentation group and feeds the simulation's visual buffers into the managed
 * Aquarium object tied to each tagged entity. Positions are pushed on every update. An animation
 * is played only when an element's animation counter has moved past the value stored for it in the
 * matching last-visual buffer.
 */
using ContainedMiniSim.Components;
using Unity.Entities;
namespace ContainedMiniSim
{
    [RequireMatchingQueriesForUpdate]
    [WorldSystemFilter(
        WorldSystemFilterFlags.Presentation,
        WorldSystemFilterFlags.Default
        )]
    [UpdateInGroup(typeof(LocalPresentationCueSystemGroup))]
    public partial struct UpdateAquariumFishSystem : ISystem
    {
        public void OnUpdate(ref SystemState state)
        {
            foreach ((
                DynamicBuffer<ContainedMiniSimElementVisualBuffer> visualBuffers,
                DynamicBuffer<ContainedMiniSimElementLastVisualBuffer> lastVisualBuffers,
                Entity entity)
                in SystemAPI.Query<
                    DynamicBuffer<ContainedMiniSimElementVisualBuffer>,
                    DynamicBuffer<ContainedMiniSimElementLastVisualBuffer>>()
                .WithAll<AquariumTagCD>()
                .WithEntityAccess())
            {
                // Entities with no mapped object, or one that is not an Aquarium, get null from
                // the cast and are skipped.
                Aquarium aquarium = Manager.memory.GetEntityMono(entity) as Aquarium;
                if (aquarium is null)
                {
                    continue;
                }

                for (int i = 0; i < visualBuffers.Length; i++)
                {
                    ContainedMiniSimElementVisualBuffer visualBuffer = visualBuffers[i];

                    aquarium.UpdateSimulationPosition(i, visualBuffer.elementVisual.position);

                    // Taken by ref so the write below stays in the buffer. With a copy, the stored
                    // counter would never advance and the animation would replay every frame.
                    ref ContainedMiniSimElementLastVisualBuffer lastBufferedVisual = ref lastVisualBuffers.ElementAt(i);
                    // For example, if 5 is stored, a counter of 5 plays nothing, while 6 plays
                    // once and stores 6.
                    if (visualBuffer.elementVisual.animationCounter > lastBufferedVisual.lastAnimationCounter)
                    {
                        lastBufferedVisual.lastAnimationCounter = visualBuffer.elementVisual.animationCounter;
                        aquarium.PlayAnimationForVisual(
                            i,
                            visualBuffer.elementVisual.animation,
                            visualBuffer.elementVisual.orientationHash,
                            visualBuffer.elementVisual.flipX);
                    }
                }
            }
        }
    }
}
