/*
 * Moves aquarium fish entities each frame with a parallel job that switches each fish between
 * swimming toward a target point and idling. A swimming fish eases toward its target; on getting
 * within 0.1 units, a coin flip either starts an idle of random length or picks a new target. An
 * idling fish counts its timer down and, once the timer reaches zero, picks a new target. Each
 * entity's RandomCD is advanced by ref, so its random sequence carries on across frames.
 */
using System.Runtime.CompilerServices;
using ContainedMiniSim.Components;
using Vellatix.UnityExtensions;
using Unity.Burst;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using Random = Unity.Mathematics.Random;

namespace ContainedMiniSim
{
    [BurstCompile]
    [WorldSystemFilter(WorldSystemFilterFlags.Default, WorldSystemFilterFlags.LocalSimulation)]
    [UpdateInGroup(typeof(ContainedMiniSimSystemGroup))]
    [RequireMatchingQueriesForUpdate]
    public partial struct AquariumFishMovementSystem : ISystem
    {
        /// <summary>
        /// Chains the job onto the incoming dependency and stores the returned handle, so later
        /// systems touching these components wait for it.
        /// </summary>
        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            var job = new AquariumFishMovementJob
            {
                deltaTime = state.WorldUnmanaged.Time.DeltaTime,
            };
            state.Dependency = job.ScheduleParallel(
                state.Dependency);
        }

        [BurstCompile]
        private partial struct AquariumFishMovementJob : IJobEntity
        {
            /// <summary>
            /// Seconds in the last frame, copied once per update and shared by every entity the job
            /// processes.
            /// </summary>
            public float deltaTime;

            /// <summary>
            /// Components passed by ref are written back to the entity; the dimensions are only
            /// read, to bound new targets.
            /// </summary>
            private void Execute(
                Entity entity,
                ref AquariumFishMovementCD aquariumFishMovementCD,
                ref ContainedMiniSimElementVisualCD
                    containedMiniSimElementVisualCD,
                in ContainedMiniSimDimensionsCD
                    containedMiniSimDimensionsCD,
                ref RandomCD randomCD)
            {
                if (aquariumFishMovementCD.isMoving)
                {
                    var distance = Vector3.Distance(
                        containedMiniSimElementVisualCD.position,
                        aquariumFishMovementCD.targetPosition);

                    // Each frame's lerp covers only a fraction of the remaining gap, so the fish
                    // may never land exactly on the target; this tolerance ends the approach.
                    if (distance <= 0.1f)
                    {
                        // Should we start an idle.
                        if (randomCD.Value.NextFloat(0f, 1f) > 0.5f)
                        {
                            // Start an Idle.
                            aquariumFishMovementCD.idleTimer =
                                randomCD.Value.NextFloat(
                                    aquariumFishMovementCD.idleTimeMinMax.x,
                                    aquariumFishMovementCD.idleTimeMinMax.y);
                            // Clearing the flag sends later frames into the idle branch until the
                            // timer runs out.
                            aquariumFishMovementCD.isMoving = false;
                        }
                        else
                        {
                            // Set Moving.
                            SetMoving(
                                ref aquariumFishMovementCD,
                                ref containedMiniSimElementVisualCD,
                                in containedMiniSimDimensionsCD,
                                ref randomCD);
                        }
                    }
                    else
                    {
                        // Move Towards Target.
                        // Lerp towards target.
                        var easeFactor = math.clamp(
                            distance / aquariumFishMovementCD.smoothingFactor,
                            0.0f,
                            1.0f);
                        // Example: distance 0.5, smoothingFactor 2 gives ease 0.25; with speed 4
                        // and deltaTime 0.02 the fraction is 0.02, so the fish covers 2% of the
                        // gap. Beyond smoothingFactor the ease stays at 1, and Vector3.Lerp clamps
                        // a fraction above 1 so the fish snaps to the target.
                        containedMiniSimElementVisualCD.position =
                            Vector3.Lerp(
                                containedMiniSimElementVisualCD.position,
                                aquariumFishMovementCD.targetPosition,
                                aquariumFishMovementCD.speed * easeFactor *
                                deltaTime);
                    }
                }
                else
                {
                    // The timer can end slightly below zero; SetMoving leaves it as is, and the
                    // next idle overwrites it.
                    aquariumFishMovementCD.idleTimer -= deltaTime;

                    // Using <= also ends idles whose rolled length was zero or negative, such as
                    // an idleTimeMinMax of (0, 0).
                    if (aquariumFishMovementCD.idleTimer <= 0)
                    {
                        // Set Moving.
                        SetMoving(
                            ref aquariumFishMovementCD,
                            ref containedMiniSimElementVisualCD,
                            in containedMiniSimDimensionsCD,
                            ref randomCD);
                    }
                }
            }

            /// <summary>
            /// Called both on arrival and when an idle expires; it rolls a target inside the
            /// dimensions and a speed within swimSpeedMinMax.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            private void SetMoving(
                ref AquariumFishMovementCD aquariumFishMovementCD,
                ref ContainedMiniSimElementVisualCD
                    containedMiniSimElementVisualCD,
                in ContainedMiniSimDimensionsCD containedMiniSimDimensionsCD,
                ref RandomCD randomCD)
            {
                // Start swimming to a new point.
                aquariumFishMovementCD.targetPosition =
                    ContainedMiniSimInitializeSystem.GetRandomPosition(
                        in containedMiniSimDimensionsCD, ref randomCD.Value);
                aquariumFishMovementCD.speed = randomCD.Value.NextFloat(
                    aquariumFishMovementCD.swimSpeedMinMax.x,
                    aquariumFishMovementCD.swimSpeedMinMax.y);
                aquariumFishMovementCD.isMoving = true;
                // Bumped once per new swim leg.
                ++containedMiniSimElementVisualCD.animationCounter;

                // Flip sprite based on movement direction.
                containedMiniSimElementVisualCD.flipX =
                    containedMiniSimElementVisualCD.position.x <
                    aquariumFishMovementCD.targetPosition.x;
            }
        }
    }
}
