/*
 * On client simulation worlds, creates a LastRecordedPhysicsStepCD singleton and zeroes its
 * physicsTicks count on every initialization-group update.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using FixedTickInterpolation.Components;
using Unity.Physics;
using Unity.Physics.Systems;
using Vellatix.ECS.Extensions;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.Jobs;

namespace FixedTickInterpolation
{
    [BurstCompile]
    [UpdateInGroup(typeof(InitializationSystemGroup))]
    [WorldSystemFilterAttribute(WorldSystemFilterFlags.ClientSimulation)]
    public partial struct ResetPhysicsStepsForSmoothingSystem : ISystem
    {
        [BurstCompile]
        public void OnCreate(ref SystemState state)
        {
            var entity = state.EntityManager.CreateEntity();
            state.EntityManager.AddComponent<LastRecordedPhysicsStepCD>(entity);

            // Update is skipped until this component exists, so the singleton lookup in OnUpdate
            // has an entity to find.
            state.RequireForUpdate<LastRecordedPhysicsStepCD>();
        }

        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            // The tick count is set back to zero on each update.
            SystemAPI.GetSingletonRW<LastRecordedPhysicsStepCD>().ValueRW.physicsTicks = 0;
        }
    }
}
