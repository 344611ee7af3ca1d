/*
 * Counts how many server ticks have passed across physics group updates on client-simulation and
 * default worlds, adding them to the LastRecordedPhysicsStepCD singleton.
 * ResetPhysicsStepsForSmoothingSystem zeroes that singleton earlier in the same group update. The
 * private tick remembers the last tick counted, so a repeat run for the same or an older tick adds
 * nothing.
 */
using Unity.Burst;
using Unity.Entities;
using Unity.NetCode;
using Unity.Physics.Systems;
using FixedTickInterpolation.Components;

namespace FixedTickInterpolation
{
    [BurstCompile]
    [UpdateInGroup(typeof(PhysicsSystemGroup))]
    [WorldSystemFilter(WorldSystemFilterFlags.ClientSimulation, WorldSystemFilterFlags.Default)]
    public partial struct RecordPhysicsStepsForSmoothingSystem : ISystem
    {
        private NetworkTick _lastRecordedTick;


        [BurstCompile]
        public void OnCreate(ref SystemState state)
        {
            state.RequireForUpdate<LastRecordedPhysicsStepCD>();
        }

        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            SystemAPI.TryGetSingleton(out NetworkTime networkTime);
            var currentTick = networkTime.ServerTick;


            var lastRecordedPhysicsStep = SystemAPI.GetSingletonRW<LastRecordedPhysicsStepCD>();
            if (_lastRecordedTick.IsValid && currentTick.IsSameOrOlderThan(_lastRecordedTick))
            {
                return;
            }

            // The first run adds 1; after that the gap is added, so a last tick of 100 and a
            // current tick of 103 adds 3.
            var ticksPassed = _lastRecordedTick.IsValid ? currentTick.TicksSince(_lastRecordedTick) : 1;
            lastRecordedPhysicsStep.ValueRW.physicsTicks += ticksPassed;
            _lastRecordedTick = currentTick;
        }
    }
}
