/*
 * xUnit tests that build an aquarium or terrarium container from GameObjects, convert it into
 * entities in a client world, and step that world to check conversion, spawning, fish movement and
 * the copying of fish state back to the Aquarium's visuals. Each test calls ConvertAquarium first
 * and then Update. Fish reads the spawned critters from the container's element buffer. InBox
 * checks a point against the same box that ConvertAquarium gives the container.
 */
using System.Linq;
using ContainedMiniSim;
using ContainedMiniSim.Authoring;
using ContainedMiniSim.Components;
using Unity.Core;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using VellatixConversion;
using Xunit;

public class ContainedMiniSimTests
{
    /// <summary>
    /// The world gathers client-simulation and presentation systems from the assembly that holds
    /// SfxTableID. Because xUnit creates a new instance for each test, every test gets its own
    /// world and no test sees another's entities.
    /// </summary>
    readonly World world = World.Create("Client", WorldSystemFilterFlags.ClientSimulation | WorldSystemFilterFlags.Presentation, typeof(SfxTableID).Assembly);
    EntityManager Em => world.EntityManager;

    (Entity container, Aquarium aquarium) ConvertAquarium(int fish = 3, bool withElement = true, bool terrarium = false)
    {
        // The element GameObject is built first so the container can reference its authoring
        // component. The terrarium flag picks critter movement over fish movement, and that choice
        // decides which habitat tag the container gets, as the converter and terrarium tests
        // check.
        var element = new GameObject("Element");
        element.AddComponent<ContainedMiniSimElementAuthoring>();
        if (terrarium)
        {
            var critter = element.AddComponent<TerrariumCritterMovementAuthoring>();
            critter.speed = 2f;
            critter.minMaxIdleTime = new Vector2(1f, 3f);
        }
        else
        {
            var movement = element.AddComponent<AquariumFishMovementAuthoring>();
            movement.swimSpeedMinMax = new Vector2(1f, 2f);
            movement.idleTimeMinMax = new Vector2(0.5f, 1f);
            movement.smoothingFactor = 0.5f;
        }
        var go = new GameObject("Container");
        var container = go.AddComponent<ContainedMiniSimAuthoring>();
        // The box is x in [-1, 1], y in [0, 2] and z in [3, 4]. InBox and the dimensions in
        // GetRandomPositionStaysInsideTheBox use the same ranges, so all three must change
        // together.
        container.simulateAreaMinMaxWidth = new Vector2(-1f, 1f);
        container.simulateAreaMinMaxHeight = new Vector2(0f, 2f);
        container.simulateAreaMinMaxLength = new Vector2(3f, 4f);
        // The cap equals the number of AquariumFish added below. The mirroring test relies on
        // this, since it pairs each spawned fish with the visual at the same index.
        container.maxNumberOfSimulatedElements = fish;
        container.simulatedEntity = withElement ? element.GetComponent<ContainedMiniSimElementAuthoring>() : null;
        var aquarium = go.AddComponent<Aquarium>();
        for (int i = 0; i < fish; i++)
            aquarium.fishVisuals.Add(new GameObject().AddComponent<AquariumFish>());
        // Convert's first entity is taken as the container, and every call uses a fresh
        // BlobAssetStore.
        return (GameObjectConversion.Convert(Em, new BlobAssetStore(), go)[0], aquarium);
    }

    void Update(int frames = 1)
    {
        for (int i = 0; i < frames; i++)
        {
            // Every frame has elapsed time 0 and a delta of 0.1 seconds, so timers fall by exactly
            // 0.1 per Update. For example, an idle timer of 0.25 is 0.05 after two frames and
            // below zero after the third.
            world.SetTime(new TimeData(0, 0.1f));
            world.Update();
        }
    }

    /// <summary>
    /// Tests pair index i of this array with index i of the container's visual buffers and of
    /// aquarium.fishVisuals.
    /// </summary>
    Entity[] Fish(Entity container) => Em.GetBuffer<ContainedMiniSimElementBuffer>(container).ToArray().Select(b => b.entity).ToArray();

    static bool InBox(float3 p) => p.x >= -1f && p.x <= 1f && p.y >= 0f && p.y <= 2f && p.z >= 3f && p.z <= 4f;

    [Fact]
    public void ConvertersTurnTheContainerAndItsElementPrefabIntoEntities()
    {
        var (container, _) = ConvertAquarium();
        var data = Em.GetComponentData<ContainedMiniSimContainerCD>(container);
        Assert.Equal(3, data.maxNumberOfSimulatedElements);
        Assert.True(Em.HasComponent<Prefab>(data.simulatedEntity));
        Assert.True(Em.HasComponent<AquariumTagCD>(container));
        Assert.False(Em.HasComponent<TerrariumTagCD>(container));
        // Conversion leaves ContainedMiniSimInitialized disabled; the spawning test sees it
        // enabled once the critters exist.
        Assert.False(Em.IsComponentEnabled<ContainedMiniSimInitialized>(container));
        Assert.Equal(new float2(3f, 4f), Em.GetComponentData<ContainedMiniSimDimensionsCD>(container).simulateAreaMinMaxLength);
        Assert.Equal(new float2(1f, 2f), Em.GetComponentData<AquariumFishMovementCD>(data.simulatedEntity).swimSpeedMinMax);
        Assert.True(Em.HasComponent<RandomCD>(data.simulatedEntity));
        Assert.True(Em.HasComponent<ContainedMiniSimElementVisualCD>(data.simulatedEntity));
    }

    [Fact]
    public void ATerrariumElementGivesTheTerrariumTagAndCritterMovement()
    {
        var (container, _) = ConvertAquarium(terrarium: true);
        var element = Em.GetComponentData<ContainedMiniSimContainerCD>(container).simulatedEntity;
        Assert.True(Em.HasComponent<TerrariumTagCD>(container));
        Assert.False(Em.HasComponent<AquariumTagCD>(container));
        var critter = Em.GetComponentData<TerrariumCritterMovementCD>(element);
        Assert.Equal(2f, critter.moveSpeed);
        Assert.Equal(new float2(1f, 3f), critter.minMaxIdleTime);
    }

    [Fact]
    public void AContainerWithoutAnElementConvertsWithoutAHabitatTag()
    {
        var (container, _) = ConvertAquarium(withElement: false);
        Assert.Equal(Entity.Null, Em.GetComponentData<ContainedMiniSimContainerCD>(container).simulatedEntity);
        Assert.False(Em.HasComponent<AquariumTagCD>(container));
        Assert.False(Em.HasComponent<TerrariumTagCD>(container));
        // Without an element neither habitat tag is added, yet the container still gets its
        // element buffer.
        Assert.True(Em.HasBuffer<ContainedMiniSimElementBuffer>(container));
    }

    [Fact]
    public void AContainerSpawnsItsCrittersOnceInsideItsBox()
    {
        var (container, _) = ConvertAquarium();
        // Spawning takes two frames: after the first the buffer is still empty, and after the
        // second all three critters exist.
        Update();
        Assert.Empty(Fish(container));
        Update();
        var fish = Fish(container);
        Assert.Equal(3, fish.Length);
        // The container's LinkedEntityGroup has one entry before the fish, which is skipped here,
        // followed by the fish in buffer order.
        Assert.Equal(fish, Em.GetBuffer<LinkedEntityGroup>(container).ToArray().Skip(1).Select(l => l.Value));
        var visuals = Em.GetBuffer<ContainedMiniSimElementVisualBuffer>(container);
        Assert.Equal(3, visuals.Length);
        Assert.Equal(3, Em.GetBuffer<ContainedMiniSimElementLastVisualBuffer>(container).Length);
        // Each fish gets its own random state, so three fish give three distinct states.
        Assert.Equal(3, fish.Select(f => Em.GetComponentData<RandomCD>(f).Value.state).Distinct().Count());
        Assert.All(fish, f => Assert.Equal(new float2(3f, 4f), Em.GetComponentData<ContainedMiniSimDimensionsCD>(f).simulateAreaMinMaxLength));
        Assert.True(Em.IsComponentEnabled<ContainedMiniSimInitialized>(container));

        // Five more frames spawn nothing new. The buffer keeps the same fish, and only three
        // entities carry fish movement, so the prefab is not counted.
        Update(5);
        Assert.Equal(fish, Fish(container));
        Assert.Equal(3, Em.CreateEntityQuery(typeof(AquariumFishMovementCD)).CalculateEntityCount());
        Assert.All(fish, f => Assert.True(InBox(Em.GetComponentData<AquariumFishMovementCD>(f).targetPosition)));
    }

    [Fact]
    public void GetRandomPositionStaysInsideTheBox()
    {
        var dimensions = new ContainedMiniSimDimensionsCD
        {
            simulateAreaMinMaxWidth = new float2(-1f, 1f), simulateAreaMinMaxHeight = new float2(0f, 2f), simulateAreaMinMaxLength = new float2(3f, 4f)
        };
        // A fixed seed index makes the hundred draws the same on every run.
        var random = Unity.Mathematics.Random.CreateFromIndex(7);
        for (int i = 0; i < 100; i++)
            Assert.True(InBox(ContainedMiniSimInitializeSystem.GetRandomPosition(in dimensions, ref random)));
    }

    [Fact]
    public void AFishEasesTowardItsTargetAndOnArrivalIdlesOrStartsANewLeg()
    {
        // With forty fish it is likely that, on arrival, some fish choose to idle and others start
        // a new leg, which the final assertion needs.
        var (container, _) = ConvertAquarium(fish: 40);
        Update(2);
        var fish = Fish(container);
        foreach (var f in fish)
        {
            var movement = Em.GetComponentData<AquariumFishMovementCD>(f);
            var visual = Em.GetComponentData<ContainedMiniSimElementVisualCD>(f);
            visual.position = movement.targetPosition;
            // Each fish is placed 0.05 along x from its target. The test treats this as arrived,
            // so the next Update has to decide between idling and moving for every fish.
            visual.position.x += 0.05f;
            Em.SetComponentData(f, visual);
        }
        var before = fish.Select(f => Em.GetComponentData<ContainedMiniSimElementVisualCD>(f).animationCounter).ToArray();
        Update();
        int idled = 0, moved = 0;
        for (int i = 0; i < fish.Length; i++)
        {
            var movement = Em.GetComponentData<AquariumFishMovementCD>(fish[i]);
            var visual = Em.GetComponentData<ContainedMiniSimElementVisualCD>(fish[i]);
            if (movement.isMoving)
            {
                moved++;
                // A fish that starts a new leg bumps its animation counter once and draws a speed
                // within swimSpeedMinMax of 1 to 2. Its flipX is true exactly when its x is below
                // the target's x.
                Assert.Equal(before[i] + 1, visual.animationCounter);
                Assert.InRange(movement.speed, 1f, 2f);
                Assert.Equal(visual.position.x < movement.targetPosition.x, visual.flipX);
            }
            else
            {
                idled++;
                // An idling fish keeps its counter and draws a timer within idleTimeMinMax of 0.5
                // to 1.
                Assert.Equal(before[i], visual.animationCounter);
                Assert.InRange(movement.idleTimer, 0.5f, 1f);
            }
        }
        Assert.True(idled > 0 && moved > 0);

        // The first moving fish is stepped once more. The distance check only runs when it starts
        // more than 0.1 from its target.
        var far = fish.First(f => Em.GetComponentData<AquariumFishMovementCD>(f).isMoving);
        var start = (Vector3)Em.GetComponentData<ContainedMiniSimElementVisualCD>(far).position;
        var target = (Vector3)Em.GetComponentData<AquariumFishMovementCD>(far).targetPosition;
        Update();
        var now = (Vector3)Em.GetComponentData<ContainedMiniSimElementVisualCD>(far).position;
        if (Vector3.Distance(start, target) > 0.1f)
            Assert.True(Vector3.Distance(now, target) < Vector3.Distance(start, target));
    }

    [Fact]
    public void AnIdleFishStartsANewLegWhenItsTimerRunsOut()
    {
        var (container, _) = ConvertAquarium(fish: 1);
        Update(2);
        var f = Fish(container)[0];
        var movement = Em.GetComponentData<AquariumFishMovementCD>(f);
        // The fish is forced idle with 0.25 seconds left. At 0.1 per frame it stays idle for two
        // frames and starts moving on the third.
        movement.isMoving = false;
        movement.idleTimer = 0.25f;
        Em.SetComponentData(f, movement);
        int counter = Em.GetComponentData<ContainedMiniSimElementVisualCD>(f).animationCounter;
        Update(2);
        Assert.False(Em.GetComponentData<AquariumFishMovementCD>(f).isMoving);
        // The random state read before the third frame must differ afterwards, because the new leg
        // draws from it.
        var random = Em.GetComponentData<RandomCD>(f).Value.state;
        Update();
        Assert.True(Em.GetComponentData<AquariumFishMovementCD>(f).isMoving);
        Assert.Equal(counter + 1, Em.GetComponentData<ContainedMiniSimElementVisualCD>(f).animationCounter);
        Assert.NotEqual(random, Em.GetComponentData<RandomCD>(f).Value.state);
    }

    [Fact]
    public void TheContainerMirrorsItsCrittersAndTheAquariumShowsThem()
    {
        var (container, aquarium) = ConvertAquarium();
        // Moving the aquarium to x = 100 checks that fish visuals are placed relative to it. For
        // example, a fish at x 0.3 must end up at world x 100.3.
        aquarium.transform.position = new Vector3(100f, 0f, 0f);
        Update(3);
        var fish = Fish(container);
        var visuals = Em.GetBuffer<ContainedMiniSimElementVisualBuffer>(container);
        for (int i = 0; i < fish.Length; i++)
        {
            var visual = Em.GetComponentData<ContainedMiniSimElementVisualCD>(fish[i]);
            Assert.Equal(visual.position, visuals[i].elementVisual.position);
            Assert.Equal(visual.animationCounter, Em.GetBuffer<ContainedMiniSimElementLastVisualBuffer>(container)[i].lastAnimationCounter);
            // The comparison uses four decimal places because the sum is a float.
            Assert.Equal(100f + visual.position.x, aquarium.fishVisuals[i].transform.position.x, 4);
            Assert.Equal(visual.animationCounter, aquarium.fishVisuals[i].timesPlayed);
            Assert.Equal(visual.flipX, aquarium.fishVisuals[i].flipX);
        }
    }
}
