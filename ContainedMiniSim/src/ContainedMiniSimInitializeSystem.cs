/*
 * Spawns the simulated elements of each container entity once, filling the container's element
 * buffers through a command buffer. OnUpdate builds TerrariumCritterInitializeJob with a command
 * buffer from the begin-simulation system and schedules it after prior work. The job runs only on
 * containers whose ContainedMiniSimInitialized flag is not yet on. For each one it instantiates
 * the configured entity up to its maximum count, gives each copy its own random generator and a
 * random position inside the container's area, and appends matching entries to the container's
 * buffers. Structural changes are deferred until the command buffer plays back.
 */
using System.Runtime.CompilerServices;
using ContainedMiniSim.Components;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;

namespace ContainedMiniSim
{
    [UpdateInGroup(typeof(ContainedMiniSimSystemGroup), OrderFirst = true)]
    [WorldSystemFilter(WorldSystemFilterFlags.ClientSimulation)]
    [BurstCompile]
    [RequireMatchingQueriesForUpdate]
    public partial struct ContainedMiniSimInitializeSystem : ISystem
    {
        [BurstCompile]
        public void OnCreate(ref SystemState state)
        {
            // Without this requirement the GetSingleton call in OnUpdate could find no singleton
            // and the system would fail.
            state.RequireForUpdate<BeginSimulationEntityCommandBufferSystem.Singleton>();
        }

        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            var ecb = SystemAPI.GetSingleton<BeginSimulationEntityCommandBufferSystem.Singleton>().CreateCommandBuffer(state.WorldUnmanaged);

            // Schedule the TerrariumCritter initialization job
            var terrariumCritterInitializeJob = new TerrariumCritterInitializeJob
            {
                ecb = ecb,
                containedMiniSimInitializedLookup = SystemAPI.GetComponentLookup<ContainedMiniSimInitialized>(),
                containedMiniSimElementVisualLookup = SystemAPI.GetComponentLookup<ContainedMiniSimElementVisualCD>(true),
            };

            // The job is scheduled single-threaded and chained onto the existing dependency, so it
            // runs after earlier jobs that touch these components.
            state.Dependency = terrariumCritterInitializeJob.Schedule(state.Dependency);
        }

        [WithNone(typeof(ContainedMiniSimInitialized))]
        [BurstCompile]
        private partial struct TerrariumCritterInitializeJob : IJobEntity
        {
            /// <summary>
            /// Written directly rather than through the command buffer, so the flag changes as soon
            /// as the job runs.
            /// </summary>
            public ComponentLookup<ContainedMiniSimInitialized> containedMiniSimInitializedLookup;
            [ReadOnly] public ComponentLookup<ContainedMiniSimElementVisualCD> containedMiniSimElementVisualLookup;
            public EntityCommandBuffer ecb;

            void Execute(
                Entity entity,
                in ContainedMiniSimContainerCD containedMiniSimContainerCD,
                in ContainedMiniSimDimensionsCD containedMiniSimDimensionsCD)
            {
                // Seeding from the entity index gives each container a repeatable sequence, so the
                // same index yields the same layout.
                var random = Random.CreateFromIndex((uint)entity.Index % uint.MaxValue);
                // The visual is read once from the entity being copied; each spawned copy starts
                // from it and only its position is replaced.
                var elementVisual = containedMiniSimElementVisualLookup[containedMiniSimContainerCD.simulatedEntity];
                for (int i = 0; i < containedMiniSimContainerCD.maxNumberOfSimulatedElements; i++)
                {
                    // Create an instance of the simulated entity
                    Entity critterEntity = ecb.Instantiate(containedMiniSimContainerCD.simulatedEntity);

                    // Each copy gets its own generator, seeded by a draw from the container's
                    // generator, so copies do not share one random sequence.
                    ecb.SetComponent(critterEntity, new RandomCD
                    {
                        Value = Random.CreateFromIndex(random.NextUInt(0u, uint.MaxValue))
                    });

                    var randomElementVisual = elementVisual;
                    randomElementVisual.position = GetRandomPosition(
                        containedMiniSimDimensionsCD: containedMiniSimDimensionsCD,
                        random: ref random);

                    ecb.SetComponent(critterEntity, randomElementVisual);
                    ecb.SetComponent(critterEntity, containedMiniSimDimensionsCD);

                    // Linking the copy to the container means destroying the container also
                    // destroys its spawned elements.
                    ecb.AppendToBuffer(entity, new LinkedEntityGroup { Value = critterEntity });

                    ecb.AppendToBuffer(entity, new ContainedMiniSimElementBuffer
                    {
                        entity = critterEntity
                    });

                    ecb.AppendToBuffer(entity, new ContainedMiniSimElementVisualBuffer
                    {
                        elementVisual = randomElementVisual
                    });

                    // An empty entry is still appended so this buffer grows in step with the other
                    // two, one entry per spawned element.
                    ecb.AppendToBuffer(entity, new ContainedMiniSimElementLastVisualBuffer
                    {
                    });
                }

                // Enabling the flag makes the WithNone filter skip this container on later
                // updates, so spawning happens only once.
                containedMiniSimInitializedLookup.SetComponentEnabled(entity, true);
            }
        }

        /// <summary>
        /// Draws x, y and z in that order, each from its axis' min and max pair; for example a
        /// width pair of (-2, 2) puts x in [-2, 2).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float3 GetRandomPosition(
            in ContainedMiniSimDimensionsCD containedMiniSimDimensionsCD,
            ref Random random)
        {
            var x = random.NextFloat(
                containedMiniSimDimensionsCD.simulateAreaMinMaxWidth.x,
                containedMiniSimDimensionsCD.simulateAreaMinMaxWidth.y);
            var y = random.NextFloat(
                containedMiniSimDimensionsCD.simulateAreaMinMaxHeight.x,
                containedMiniSimDimensionsCD.simulateAreaMinMaxHeight.y);
            var z = random.NextFloat(
                containedMiniSimDimensionsCD.simulateAreaMinMaxLength.x,
                containedMiniSimDimensionsCD.simulateAreaMinMaxLength.y);

            return new float3(x, y, z);
        }
    }
}
