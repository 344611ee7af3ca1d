// The start: does the host's part. It creates the server and client worlds with the project's
// systems, converts authoring GameObjects with the project's converters, updates the worlds frame
// by frame and prints what the project's code did.
using System;
using System.Linq;
using ContainedMiniSim;
using ContainedMiniSim.Authoring;
using ContainedMiniSim.Components;
using FixedTickInterpolation;
using Interaction;
using Animation.Components;
using Unity.Core;
using Unity.Entities;
using Unity.NetCode;
using Unity.Physics;
using PlacementIndicator;
using Vellatix.ECS.Components;
using VellatixWorldGen;
using VellatixWorldGen.Components;
using UnityEngine;
using UnityEngine.Events;
using VellatixConversion;

/// <summary>
/// Main runs the steps in a fixed order: world setup, the scripted frame loop, the one-off demos,
/// and finally a listing of each world's systems.
/// </summary>
public static class Program
{
    /// <summary>
    /// A fixed step of 1/30 s: frame n reports elapsed time n × DeltaTime, so frame 30 is at 1 s
    /// and the last frame, 150, is at 5 s.
    /// </summary>
    const float DeltaTime = 1f / 30f;

    public static void Main()
    {
        // Both worlds load systems from the game's assembly, found through SfxTableID; only the
        // filter flags differ, and the client also takes presentation systems.
        var game = typeof(SfxTableID).Assembly;
        var server = World.Create("Server", WorldSystemFilterFlags.ServerSimulation, game);
        var client = World.Create("Client", WorldSystemFilterFlags.ClientSimulation | WorldSystemFilterFlags.Presentation, game);
        // One store serves both conversions, the aquarium and ConvertOneOfEachKind.
        var blobAssetStore = new BlobAssetStore();

        // Converted into the client world only; the server world gets no aquarium entity.
        var (aquariumEntity, aquarium) = ConvertAquarium(client, blobAssetStore);
        var (interactor, interactable) = CreateInteraction(client);
        // Each world needs its NetworkTime entity before the loop, because SetSingleton inside the
        // loop requires exactly one matching entity.
        foreach (var world in new[] { server, client })
            world.EntityManager.AddComponentData(world.EntityManager.CreateEntity(), new NetworkTime());

        // The host advances the server tick: one tick a frame, but frame 5 skips two ticks and
        // frame 6 repeats the tick of frame 5.
        uint tick = 0;
        for (int frame = 1; frame <= 150; frame++)
        {
            // Worked ticks: frames 1–4 give ticks 1–4, frame 5 gives 7, frame 6 stays at 7 and
            // frame 7 gives 8. From frame 6 on, the tick is frame + 1, ending at 151.
            tick += frame == 5 ? 3u : frame == 6 ? 0u : 1u;
            // Within each frame the server updates before the client, both with the same tick and
            // time.
            foreach (var world in new[] { server, client })
            {
                var time = world.EntityManager.CreateEntityQuery(typeof(NetworkTime));
                time.SetSingleton(new NetworkTime { ServerTick = new NetworkTick(tick) });
                // Time and tick are set before Update so that this update's systems read this
                // frame's values.
                world.SetTime(new TimeData(frame * DeltaTime, DeltaTime));
                world.Update();
            }
            // Printed only for frames 1–7, which cover the skipped and the repeated tick;
            // GetSingleton requires exactly one LastRecordedPhysicsStepCD entity in the client
            // world.
            if (frame <= 7)
                Console.WriteLine($"-- frame {frame}, server tick {tick}: physics steps counted this frame: " +
                                  client.EntityManager.CreateEntityQuery(typeof(LastRecordedPhysicsStepCD)).GetSingleton<LastRecordedPhysicsStepCD>().physicsTicks);
            // After the second client update, the state of the pending use press is printed once.
            if (frame == 2)
                PrintInteraction(client, interactor, interactable);
            // Frames 30, 60, 90, 120 and 150 each print an aquarium report, one per simulated
            // second.
            if (frame % 30 == 0)
                PrintAquarium(client, aquariumEntity, aquarium, frame);
        }
        // The demos after the loop use worlds of their own, except ReplicateGhosts, which uses the
        // server and client worlds.
        TriggerAnimations();
        ConvertOneOfEachKind(blobAssetStore);
        ReplicateGhosts(server, client);

        foreach (var world in new[] { server, client })
        {
            Console.WriteLine($"== {world.Name} world, systems in update order");
            // Only these three roots are walked; a system outside them is not listed.
            foreach (var root in new[] { typeof(InitializationSystemGroup), typeof(SimulationSystemGroup), typeof(PresentationSystemGroup) })
                PrintSystems(world, root, 1);
        }
    }

    // A small scene: an aquarium of three fish, inside a box 2 wide, 1 high and 1 long.
    static (Entity, Aquarium) ConvertAquarium(World client, BlobAssetStore blobAssetStore)
    {
        // The fish is never passed to Convert itself; it is reached only through
        // container.simulatedEntity.
        var fishPrefab = new GameObject("Fish");
        fishPrefab.AddComponent<ContainedMiniSimElementAuthoring>();
        var fishMovement = fishPrefab.AddComponent<AquariumFishMovementAuthoring>();
        fishMovement.swimSpeedMinMax = new Vector2(1f, 2f);
        fishMovement.idleTimeMinMax = new Vector2(0.3f, 0.8f);
        fishMovement.smoothingFactor = 0.2f;

        var aquariumObject = new GameObject("Aquarium");
        aquariumObject.transform.position = new Vector3(10f, 0f, 5f);
        var container = aquariumObject.AddComponent<ContainedMiniSimAuthoring>();
        container.simulateAreaMinMaxWidth = new Vector2(-1f, 1f);
        container.simulateAreaMinMaxHeight = new Vector2(0f, 1f);
        container.simulateAreaMinMaxLength = new Vector2(-0.5f, 0.5f);
        container.maxNumberOfSimulatedElements = 3;
        container.simulatedEntity = fishPrefab.GetComponent<ContainedMiniSimElementAuthoring>();
        var aquarium = aquariumObject.AddComponent<Aquarium>();
        // One visual per simulated element: PrintAquarium pairs visual i with element i of the
        // aquarium's buffer.
        for (int i = 0; i < container.maxNumberOfSimulatedElements; i++)
            aquarium.fishVisuals.Add(new GameObject($"Fish visual {i}").AddComponent<AquariumFish>());

        // Convert returns entities in the order of its arguments, so with one GameObject the
        // aquarium is element 0.
        var entity = GameObjectConversion.Convert(client.EntityManager, blobAssetStore, aquariumObject)[0];
        Console.WriteLine($"== Aquarium converted to {entity}: " + string.Join(", ", client.EntityManager.GetComponentTypes(entity)));
        return (entity, aquarium);
    }

    // An interactor whose use press is pending on an interactable with a cooldown of 10 ticks and
    // a local use action.
    static (Entity, Entity) CreateInteraction(World client)
    {
        var em = client.EntityManager;
        var interactableObject = new GameObject("Lever").AddComponent<InteractableObject>();
        var onUse = new UnityEvent();
        // The listener only prints, so the output shows whether, and how often, the use action
        // ran.
        onUse.AddListener(() => Console.WriteLine("   the lever's use action runs"));
        interactableObject.onUseActions.Add(onUse);

        var interactable = em.CreateEntity();
        em.AddBuffer<TriggerUseInteractionBuffer>(interactable);
        // Only targetTicks is set; TickTimer.Start fills in the rest, so a start at tick 2 would
        // give stopTick 12. PrintInteraction prints both ends.
        em.AddComponentData(interactable, new InteractionCooldownCD { cooldownTimer = new TickTimer { targetTicks = 10 } });
        em.AddComponentData(interactable, new InteractableObjectReferenceCD { Value = interactableObject });
        // The use trigger is added enabled, since AddComponent leaves enableable components
        // enabled; the exit trigger is switched off right after it is added.
        em.AddComponent<LocalUseInteractionTriggerCD>(interactable);
        em.AddComponent<LocalExitInteractionTriggerCD>(interactable);
        em.SetComponentEnabled<LocalExitInteractionTriggerCD>(interactable, false);

        var interactor = em.CreateEntity(typeof(Simulate), typeof(ClientInput));
        // interactTriggered set to true is what PrintInteraction reports as the pending use press,
        // aimed at this interactable as the closest one.
        em.AddComponentData(interactor, new InteractorCD { currentClosestInteractable = interactable, interactTriggered = true });
        return (interactor, interactable);
    }

    static void PrintInteraction(World client, Entity interactor, Entity interactable)
    {
        var em = client.EntityManager;
        var uses = em.GetBuffer<TriggerUseInteractionBuffer>(interactable);
        var timer = em.GetComponentData<InteractionCooldownCD>(interactable).cooldownTimer;
        Console.WriteLine($"== Interaction: use press still pending: {em.GetComponentData<InteractorCD>(interactor).interactTriggered}; " +
                          $"uses recorded: {string.Join(", ", uses.ToArray().Select(u => u.interactorEntity))}; " +
                          $"cooldown from {timer.startTick} to {timer.stopTick}; use trigger still enabled: {em.IsComponentEnabled<LocalUseInteractionTriggerCD>(interactable)}");
    }

    // Five animations into a ring of three: the newest three stay.
    static void TriggerAnimations()
    {
        // This world is never updated: TriggerAnimation is called directly and writes into the
        // buffer and into the pointer passed by ref.
        var world = new World("Animations", WorldSystemFilterFlags.ClientSimulation);
        var em = world.EntityManager;
        var entity = em.CreateEntity();
        var buffer = em.AddBuffer<AnimationBuffer>(entity);
        buffer.EnsureCapacity(AnimationBuffer.PLAYER_CAPACITY);
        var pointer = new AnimationBufferPointer();
        int[] animations = { AnimID.idle, AnimID.beep, AnimID.attackFar, AnimID.attackRightFar, AnimID.movementX };
        // The five triggers carry ticks 100 to 104, so the printout shows which ticks remain.
        for (int i = 0; i < animations.Length; i++)
            AnimationUtilities.TriggerAnimation(animations[i], new NetworkTick((uint)(100 + i)), buffer, ref pointer);
        Console.WriteLine("== Animation ring after five triggers: " +
                          string.Join(", ", buffer.ToArray().Select(a => $"{AnimID.__debug_GetName(a.animID)}@{a.Tick}")) + $"; next index {pointer.NextIndex}");
    }

    // A placement indicator, dungeon replacement rules, a pushback-immune object and a body that
    // receives pushback, converted by the project's converters; billboards toggled on the body.
    static void ConvertOneOfEachKind(BlobAssetStore blobAssetStore)
    {
        // A separate world that is never updated, so only the converters and post converters act
        // on these entities.
        var world = new World("Conversion", WorldSystemFilterFlags.ClientSimulation);
        var em = world.EntityManager;

        var indicator = new GameObject("Placement indicator").AddComponent<PlacementIndicatorAuthoring>();
        indicator.axisToSpeed = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, 4f));

        var dungeon = new GameObject("Dungeon").AddComponent<DungeonReplaceObjectsAuthoring>();
        // Without advancedVariationControl the variation comes from the range, here min 2 and max
        // 4; the weighted list is left unset.
        dungeon.replacements.Add(new DungeonReplaceObjectsAuthoring.Replacement
        {
            replaceID = ObjectID.None, replaceWithID = ObjectID.None, variation = new DungeonReplaceObjectsAuthoring.IntRange { min = 2, max = 4 }
        });
        // Weights 1, 1 and 2 normalise to 0.25, 0.25 and 0.5, which accumulate to 0.250, 0.500 and
        // 1.000 for variations 7, 8 and 9.
        dungeon.replacements.Add(new DungeonReplaceObjectsAuthoring.Replacement
        {
            advancedVariationControl = true,
            weightedVariations = new WeightedVariationsList { value = new System.Collections.Generic.List<ValueWithWeight<int>> { new ValueWithWeight<int>(7, 1f), new ValueWithWeight<int>(8, 1f), new ValueWithWeight<int>(9, 2f) } }
        });

        var immune = new GameObject("Statue");
        immune.AddComponent<ImmuneToPushBackAuthoring>();
        var body = new GameObject("Slime");
        body.AddComponent<DamageableBodyAuthoring>();

        // The result keeps argument order: 0 is the indicator, 1 the dungeon, 2 the statue and 3
        // the slime, and the indices below rely on that order.
        var entities = GameObjectConversion.Convert(em, blobAssetStore, indicator.gameObject, dungeon.gameObject, immune, body);
        foreach (var entity in entities)
            Console.WriteLine($"== Converted {entity}: " + string.Join(", ", em.GetComponentTypes(entity)));

        var curve = em.GetComponentData<PlacementIndicatorCD>(entities[0]).joystickAxisToSpeed;
        Console.WriteLine("   indicator speed for axis 0, 0.25, 0.5, 0.75, 1: " + string.Join(", ", new[] { 0f, 0.25f, 0.5f, 0.75f, 1f }.Select(a => curve.Value.Evaluate(a).ToString("F3"))));
        foreach (var rule in em.GetBuffer<DungeonReplaceObjectsBuffer>(entities[1]).ToArray())
            Console.WriteLine($"   replacement variations [{string.Join(", ", rule.replaceWithVariations.Value.ToArray())}] " +
                              $"with accumulated probabilities [{string.Join(", ", rule.accumulatedVariationProbability.Value.ToArray().Select(p => p.ToString("F3")))}]");

        // Commands are only recorded; nothing changes on the entity until Playback, so the checks
        // come after it.
        var ecb = new EntityCommandBuffer(Unity.Collections.Allocator.Temp);
        ecb.EnableRankBillboardComponents(entities[3], true);
        ecb.EnablePingBillboardComponents(entities[3], true);
        ecb.Playback(em);
        Console.WriteLine($"   billboards on {entities[3]}: rank {em.HasComponent<AvatarRankBillboardTag>(entities[3])}, ping {em.HasComponent<AvatarPingBillboardTag>(entities[3])}");
        // The same switch, made this time through an extension on a query of the rank tag that is
        // given the EntityManager directly.
        em.CreateEntityQuery(typeof(AvatarRankBillboardTag)).EnableRankBillboardComponents(em, false);
        Console.WriteLine($"   rank billboard after turning it off through a query: {em.HasComponent<RankBillboardCD>(entities[3])}");
    }

    // Two server ghosts replicated to the client through the registered serializers.
    static void ReplicateGhosts(World server, World client)
    {
        var em = server.EntityManager;
        // Each world must already hold exactly one GhostComponentSerializerCollectionData, as
        // GetSingleton requires.
        int registered = em.CreateEntityQuery(typeof(GhostComponentSerializerCollectionData)).GetSingleton<GhostComponentSerializerCollectionData>().Serializers.Count;
        Console.WriteLine($"== Ghosts: {registered} serializers registered in the server world, " +
                          $"{client.EntityManager.CreateEntityQuery(typeof(GhostComponentSerializerCollectionData)).GetSingleton<GhostComponentSerializerCollectionData>().Serializers.Count} in the client world");
        var king = em.CreateEntity();
        var pet = em.CreateEntity();
        // The ghostIds 1 and 2 are how Ghost finds the client's copies afterwards.
        em.AddComponentData(king, new GhostInstance { ghostId = 1, spawnTick = new NetworkTick(1) });
        em.AddComponentData(king, new NameCD { Value = "Slime king" });
        em.AddComponentData(king, new CraftingCD { currentlyCraftingIndex = 2, timeLeftToCraft = 4.6f });
        em.AddComponent<IndestructibleCD>(king);
        // Added and then disabled, so the server prints indestructible False, and the client
        // printout shows whether the disabled state arrived.
        em.SetComponentEnabled<IndestructibleCD>(king, false);
        em.AddComponentData(pet, new GhostInstance { ghostId = 2, spawnTick = new NetworkTick(1) });
        // owner holds the server's king entity; the client printout shows what it holds there.
        em.AddComponentData(pet, new OwnerReferenceCD { owner = king });
        var talents = em.AddBuffer<PetTalentBuffer>(pet);
        talents.Add(new PetTalentBuffer { petTalentID = PetTalent.RangeAttackSpeed, points = 3 });
        talents.Add(new PetTalentBuffer { petTalentID = PetTalent.CritChance, points = 5 });
        Print("server", server, king, pet);

        var replication = new GhostReplication(server, client);
        // Three replications: a first one, one with nothing changed, and one after a single float
        // changed from 4.6 to 2.2. The bit counts and the client's crafting time show what each
        // one carried.
        Console.WriteLine($"   first replication: {replication.Replicate()} bits");
        var clientKing = Ghost(client, 1);
        Print("client", client, clientKing, Ghost(client, 2));
        Console.WriteLine($"   unchanged: {replication.Replicate()} bits");
        em.SetComponentData(king, new CraftingCD { currentlyCraftingIndex = 2, timeLeftToCraft = 2.2f });
        Console.WriteLine($"   after crafting time changed: {replication.Replicate()} bits; client crafting time {client.EntityManager.GetComponentData<CraftingCD>(clientKing).timeLeftToCraft}");
    }

    /// <summary>
    /// First throws InvalidOperationException when no entity has the ghostId, for example when a
    /// replication created none.
    /// </summary>
    static Entity Ghost(World world, int ghostId) =>
        world.EntityManager.CreateEntityQuery(typeof(GhostInstance)).ToEntityArray(Unity.Collections.Allocator.Temp)
            .First(e => world.EntityManager.GetComponentData<GhostInstance>(e).ghostId == ghostId);

    static void Print(string side, World world, Entity king, Entity pet)
    {
        var em = world.EntityManager;
        var crafting = em.GetComponentData<CraftingCD>(king);
        Console.WriteLine($"   {side}: {king} named \"{em.GetComponentData<NameCD>(king).Value}\", crafting {crafting.currentlyCraftingIndex} for {crafting.timeLeftToCraft}s, " +
                          $"indestructible {em.IsComponentEnabled<IndestructibleCD>(king)}; {pet} owned by {em.GetComponentData<OwnerReferenceCD>(pet).owner}, " +
                          $"talents {string.Join(", ", em.GetBuffer<PetTalentBuffer>(pet).ToArray().Select(t => $"{t.petTalentID}:{t.points}"))}");
    }

    static void PrintAquarium(World client, Entity aquariumEntity, Aquarium aquarium, int frame)
    {
        var em = client.EntityManager;
        // Element i of the buffer is matched with fishVisuals[i]; with more elements than the
        // three visuals, the list index would throw ArgumentOutOfRangeException.
        var fish = em.GetBuffer<ContainedMiniSimElementBuffer>(aquariumEntity);
        Console.WriteLine($"-- frame {frame}");
        for (int i = 0; i < fish.Length; i++)
        {
            var movement = em.GetComponentData<AquariumFishMovementCD>(fish[i].entity);
            var visual = em.GetComponentData<ContainedMiniSimElementVisualCD>(fish[i].entity);
            var shown = aquarium.fishVisuals[i];
            // movement.isMoving chooses the text: a swim target when true, otherwise the idle
            // timer with two decimals.
            Console.WriteLine($"   fish {i}: at {(Vector3)visual.position} {(movement.isMoving ? $"swimming to {(Vector3)movement.targetPosition}" : $"idle {movement.idleTimer:F2}s")}, " +
                              $"leg {visual.animationCounter}; visual at {shown.transform.position}, played {shown.timesPlayed}x, flipX {shown.flipX}");
        }
    }

    static void PrintSystems(World world, Type type, int depth)
    {
        var system = world.GetExistingSystemManaged(type);
        // A type is skipped only when the world has no managed instance of it and does not list it
        // in SystemTypes, so systems listed there without a managed instance still print.
        if (system == null && world.SystemTypes.All(t => t != type))
            return;
        // The indent is two spaces per level: the roots, at depth 1, get two spaces and their
        // children get four.
        Console.WriteLine($"{new string(' ', depth * 2)}{type.FullName}");
        // Only managed groups are descended into, and their children print in the group's order.
        if (system is ComponentSystemGroup group)
            foreach (var child in group.Systems)
                PrintSystems(world, child, depth + 1);
    }
}

// Scene setup of the host: a body with physics and health, as the game's physics and health
// authoring would convert it.
public class DamageableBodyAuthoring : MonoBehaviour
{
}

/// <summary>
/// GameObjectConversion finds this converter because this assembly references the conversion
/// assembly; no registration is needed.
/// </summary>
public class DamageableBodyConverter : SingleAuthoringComponentConverter<DamageableBodyAuthoring>
{
    protected override void Convert(DamageableBodyAuthoring authoring)
    {
        // PhysicsVelocity starts at its default of zero; health starts full, at 10 of 10.
        AddComponentData(new PhysicsVelocity());
        AddComponentData(new HealthCD { health = 10, maxHealth = 10 });
    }
}
