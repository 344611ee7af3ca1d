/*
 * Runs first in the physics group, ahead of the recording system. It writes every
 * TargetSmoothingTransformCD back from a copy of its current values and zeroes the physics tick
 * counter.
 */
using FixedTickInterpolation.Components;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Physics.Systems;

namespace FixedTickInterpolation
{
    [BurstCompile]
    [UpdateInGroup(typeof(PhysicsSystemGroup), OrderFirst = true)]
    public partial struct ResetPhysicsStepsForSmoothingSystem : ISystem
    {
        private EntityQuery _query;


        [BurstCompile]
        public void OnCreate(ref SystemState state)
        {
            _query = SystemAPI.QueryBuilder().WithAllRW<TargetSmoothingTransformCD>().Build();
        }

        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            //reset each transform to current value
            _query.CopyFromComponentDataArray(new NativeArray<TargetSmoothingTransformCD>(
                _query.ToComponentDataArray<TargetSmoothingTransformCD>(state.WorldUpdateAllocator),
                state.WorldUpdateAllocator.ToAllocator));


            // After this zero, RecordPhysicsStepsForSmoothingSystem adds the ticks passed later in
            // the same group update; SetSingleton needs exactly one LastRecordedPhysicsStepCD
            // entity.
            SystemAPI.SetSingleton(new LastRecordedPhysicsStepCD() {physicsTicks = 0});
        }
    }
}
