/*
 * Turns a triggered interact on each simulated interactor into a use request on its selected
 * interactable, on server and client. Running after the selection system means
 * currentClosestInteractable is already current. The job appends the interactor to the target's
 * TriggerUseInteractionBuffer and, if the target has InteractionCooldownCD, starts that cooldown
 * at the current server tick.
 */
using Unity.Burst;
using Unity.Entities;
using Unity.NetCode;

namespace Interaction
{
    [BurstCompile]
    [WorldSystemFilter(
        WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation)]
    [UpdateInGroup(typeof(InteractionSystemGroup))]
    [UpdateAfter(typeof(UpdateSelectedInteractableSystem))]
    public partial struct TriggerUseInteractionSystem : ISystem, ISystemCompilerGenerated
    {
        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            // The result is ignored, so without a NetworkTime singleton the job gets a default
            // ServerTick.
            SystemAPI.TryGetSingleton(out NetworkTime networkTime);

            // Schedule keeps the job on one thread, since it writes other entities' buffers and
            // components through lookups.
            state.Dependency = new TriggerUseInteractionJob
            {
                triggerUseInteractionBufferLookup = SystemAPI.GetBufferLookup<TriggerUseInteractionBuffer>(),
                interactionCooldownLookup = SystemAPI.GetComponentLookup<InteractionCooldownCD>(),
                currentTick = networkTime.ServerTick
            }.Schedule(state.Dependency);
        }

        [BurstCompile]
        [WithAll(typeof(Simulate))]
        private partial struct TriggerUseInteractionJob : IJobEntity
        {
            public BufferLookup<TriggerUseInteractionBuffer> triggerUseInteractionBufferLookup;
            public ComponentLookup<InteractionCooldownCD> interactionCooldownLookup;
            public NetworkTick currentTick;

            private void Execute(Entity entity, in ClientInput clientInput, ref InteractorCD interactorCD)
            {
                // If the target has no buffer, the flag stays set and is checked again next
                // update.
                if (!interactorCD.interactTriggered ||
                    !triggerUseInteractionBufferLookup.TryGetBuffer(interactorCD.currentClosestInteractable, out var triggerUseInteractionBuffer))
                {
                    return;
                }
                
                // Clearing the flag turns one trigger into one request.
                interactorCD.interactTriggered = false;
                triggerUseInteractionBuffer.Add(new TriggerUseInteractionBuffer
                    { interactorEntity = entity });

                if (interactionCooldownLookup.HasComponent(interactorCD.currentClosestInteractable))
                {
                    interactionCooldownLookup.GetRefRW(interactorCD.currentClosestInteractable).ValueRW.cooldownTimer.Start(currentTick);
                }
            }
        }
    }
}
