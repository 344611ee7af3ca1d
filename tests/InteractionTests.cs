/*
 * Checks the interaction systems of a client world: use presses recorded on the closest
 * interactable, cooldown restarts, and local trigger components firing an InteractableObject's
 * UnityEvents. It also covers the helper methods on InteractorCD and InteractablePointOffsetsData.
 * Update drives one frame at a given server tick, creating the NetworkTime singleton on first use.
 * Interactor makes an entity holding a pending press aimed at a target.
 */
using System.Collections.Generic;
using System.Linq;
using Interaction;
using Unity.Collections;
using Unity.Core;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using UnityEngine;
using UnityEngine.Events;
using Vellatix.UnityExtensions;
using Xunit;

public class InteractionTests
{
    /// <summary>
    /// Systems come from the assembly holding SfxTableID, with Presentation systems included.
    /// </summary>
    readonly World world = World.Create("Client", WorldSystemFilterFlags.ClientSimulation | WorldSystemFilterFlags.Presentation, typeof(SfxTableID).Assembly);
    EntityManager Em => world.EntityManager;

    void Update(uint tick)
    {
        var time = Em.CreateEntityQuery(typeof(NetworkTime));
        // The singleton is created only on the first call; later calls just overwrite its tick.
        if (time.IsEmpty)
            Em.AddComponentData(Em.CreateEntity(), new NetworkTime());
        time.SetSingleton(new NetworkTime { ServerTick = new NetworkTick(tick) });
        world.SetTime(new TimeData(0, 0.1f));
        world.Update();
    }

    Entity Interactor(Entity target) 
    {
        // Simulate and ClientInput are added alongside InteractorCD, and each interactor starts
        // with interactTriggered set.
        var interactor = Em.CreateEntity(typeof(Simulate), typeof(ClientInput));
        Em.AddComponentData(interactor, new InteractorCD { currentClosestInteractable = target, interactTriggered = true });
        return interactor;
    }

    [Fact]
    public void AUsePressIsRecordedOnTheClosestInteractableAndRestartsItsCooldown()
    {
        var interactable = Em.CreateEntity();
        Em.AddBuffer<TriggerUseInteractionBuffer>(interactable);
        // Only targetTicks is set here; the system is expected to fill in the start and stop
        // ticks.
        Em.AddComponentData(interactable, new InteractionCooldownCD { cooldownTimer = new TickTimer { targetTicks = 10 } });
        var interactor = Interactor(interactable);
        Update(5);
        Assert.Equal(new[] { interactor }, Em.GetBuffer<TriggerUseInteractionBuffer>(interactable).ToArray().Select(b => b.interactorEntity));
        Assert.False(Em.GetComponentData<InteractorCD>(interactor).interactTriggered);
        var timer = Em.GetComponentData<InteractionCooldownCD>(interactable).cooldownTimer;
        // The cooldown restarts at the press tick, giving start 5 and stop 5 + 10 = 15.
        Assert.Equal(new NetworkTick(5), timer.startTick);
        Assert.Equal(new NetworkTick(15), timer.stopTick);
        // A later frame must not record the same press a second time.
        Update(6);
        Assert.Equal(1, Em.GetBuffer<TriggerUseInteractionBuffer>(interactable).Length);
    }

    [Fact]
    public void APressOnATargetWithoutAUseBufferStaysSetAndOneWithoutCooldownIsStillRecorded()
    {
        var plain = Em.CreateEntity();
        var pending = Interactor(plain);
        var noCooldown = Em.CreateEntity();
        Em.AddBuffer<TriggerUseInteractionBuffer>(noCooldown);
        var recorded = Interactor(noCooldown);
        Update(1);
        // A target without TriggerUseInteractionBuffer leaves the press pending instead of
        // consuming it.
        Assert.True(Em.GetComponentData<InteractorCD>(pending).interactTriggered);
        Assert.False(Em.GetComponentData<InteractorCD>(recorded).interactTriggered);
        Assert.Equal(1, Em.GetBuffer<TriggerUseInteractionBuffer>(noCooldown).Length);
        // No cooldown component is added to a target that lacked one.
        Assert.False(Em.HasComponent<InteractionCooldownCD>(noCooldown));
    }

    [Fact]
    public void LocalTriggersFireTheirActionsOnceExitBeforeUse()
    {
        var calls = new List<string>();
        var obj = new GameObject().AddComponent<InteractableObject>();
        foreach (var (list, name) in new[] { (obj.onUseActions, "use"), (obj.onTriggerExitActions, "exit") })
        {
            var e = new UnityEvent();
            e.AddListener(() => calls.Add(name));
            list.Add(e);
        }
        // Both trigger components start enabled when the entity is created, which marks them as
        // pending.
        var interactable = Em.CreateEntity(typeof(LocalExitInteractionTriggerCD), typeof(LocalUseInteractionTriggerCD));
        Em.AddComponentData(interactable, new InteractableObjectReferenceCD { Value = obj });
        Update(1);
        // The second frame checks that triggers already handled do not fire again.
        Update(2);
        // Exit actions are expected to run before use actions, each exactly once.
        Assert.Equal(new[] { "exit", "use" }, calls);
        Assert.False(Em.IsComponentEnabled<LocalExitInteractionTriggerCD>(interactable));
        Assert.False(Em.IsComponentEnabled<LocalUseInteractionTriggerCD>(interactable));
    }

    [Fact]
    public void ATriggerOnADestroyedInteractableIsOnlyCleared()
    {
        var calls = 0;
        var obj = new GameObject().AddComponent<InteractableObject>();
        var e = new UnityEvent();
        e.AddListener(() => calls++);
        obj.onUseActions.Add(e);
        var interactable = Em.CreateEntity(typeof(LocalUseInteractionTriggerCD));
        Em.AddComponentData(interactable, new InteractableObjectReferenceCD { Value = obj });
        // With the GameObject destroyed, the trigger must be cleared without invoking the use
        // action.
        Object.Destroy(obj.gameObject);
        Update(1);
        Assert.Equal(0, calls);
        Assert.False(Em.IsComponentEnabled<LocalUseInteractionTriggerCD>(interactable));
    }

    [Fact]
    public void TryConsumeInteractGivesOneTruePerPress()
    {
        var interactor = new InteractorCD { interactTriggered = true };
        // CanConsumeInteract only reads the flag, while TryConsumeInteract returns true once and
        // clears it, so the second call fails.
        Assert.True(interactor.CanConsumeInteract());
        Assert.True(interactor.TryConsumeInteract());
        Assert.False(interactor.TryConsumeInteract());
        Assert.False(interactor.CanConsumeInteract());
    }

    [Fact]
    public void InteractablePointsArePickedByFacingDirection()
    {
        using var builder = new BlobBuilder(Allocator.Temp);
        ref var root = ref builder.ConstructRoot<InteractablePointOffsetsData>();
        // Four per-direction arrays are built, each holding one point whose x is its index.
        var directions = builder.Allocate(ref root.pointOffsets, 4);
        for (int d = 0; d < 4; d++)
            builder.Allocate(ref directions[d].values, 1)[0] = new float3(d, 0, 0);
        var blob = builder.CreateBlobAssetReference<InteractablePointOffsetsData>(Allocator.Persistent);
        // The direction ids map in order POSITIVE_X, NEGATIVE_X, POSITIVE_Z and NEGATIVE_Z onto
        // indices 0 to 3.
        Assert.Equal(0f, blob.Value.GetInteractablePointsInDirection(Direction.Id.POSITIVE_X)[0].x);
        Assert.Equal(1f, blob.Value.GetInteractablePointsInDirection(Direction.Id.NEGATIVE_X)[0].x);
        Assert.Equal(2f, blob.Value.GetInteractablePointsInDirection(Direction.Id.POSITIVE_Z)[0].x);
        Assert.Equal(3f, blob.Value.GetInteractablePointsInDirection(Direction.Id.NEGATIVE_Z)[0].x);
    }
}
