// The start: does the host's part. It creates the server and client worlds with the project's
// systems, converts authoring GameObjects with the project's converters, updates the worlds frame
// by frame and prints what the project's code did.
using System;
using System.Linq;
using ContainedMiniSim;
using ContainedMiniSim.Authoring;
using ContainedMiniSim.Components;
using Unity.Core;
using Unity.Entities;
using UnityEngine;
using VellatixConversion;

public static class Program
{
    const float DeltaTime = 1f / 30f;

    public static void Main()
    {
        var game = typeof(SfxTableID).Assembly;
        var server = World.Create("Server", WorldSystemFilterFlags.ServerSimulation, game);
        var client = World.Create("Client", WorldSystemFilterFlags.ClientSimulation | WorldSystemFilterFlags.Presentation, game);
        var blobAssetStore = new BlobAssetStore();

        var (aquariumEntity, aquarium) = ConvertAquarium(client, blobAssetStore);

        for (int frame = 1; frame <= 150; frame++)
        {
            foreach (var world in new[] { server, client })
            {
                world.SetTime(new TimeData(frame * DeltaTime, DeltaTime));
                world.Update();
            }
            if (frame % 30 == 0)
                PrintAquarium(client, aquariumEntity, aquarium, frame);
        }

        foreach (var world in new[] { server, client })
        {
            Console.WriteLine($"== {world.Name} world, systems in update order");
            foreach (var root in new[] { typeof(InitializationSystemGroup), typeof(SimulationSystemGroup), typeof(PresentationSystemGroup) })
                PrintSystems(world, root, 1);
        }
    }

    // A small scene: an aquarium of three fish, inside a box 2 wide, 1 high and 1 long.
    static (Entity, Aquarium) ConvertAquarium(World client, BlobAssetStore blobAssetStore)
    {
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
        for (int i = 0; i < container.maxNumberOfSimulatedElements; i++)
            aquarium.fishVisuals.Add(new GameObject($"Fish visual {i}").AddComponent<AquariumFish>());

        var entity = GameObjectConversion.Convert(client.EntityManager, blobAssetStore, aquariumObject)[0];
        Console.WriteLine($"== Aquarium converted to {entity}: " + string.Join(", ", client.EntityManager.GetComponentTypes(entity)));
        return (entity, aquarium);
    }

    static void PrintAquarium(World client, Entity aquariumEntity, Aquarium aquarium, int frame)
    {
        var em = client.EntityManager;
        var fish = em.GetBuffer<ContainedMiniSimElementBuffer>(aquariumEntity);
        Console.WriteLine($"-- frame {frame}");
        for (int i = 0; i < fish.Length; i++)
        {
            var movement = em.GetComponentData<AquariumFishMovementCD>(fish[i].entity);
            var visual = em.GetComponentData<ContainedMiniSimElementVisualCD>(fish[i].entity);
            var shown = aquarium.fishVisuals[i];
            Console.WriteLine($"   fish {i}: at {(Vector3)visual.position} {(movement.isMoving ? $"swimming to {(Vector3)movement.targetPosition}" : $"idle {movement.idleTimer:F2}s")}, " +
                              $"leg {visual.animationCounter}; visual at {shown.transform.position}, played {shown.timesPlayed}x, flipX {shown.flipX}");
        }
    }

    static void PrintSystems(World world, Type type, int depth)
    {
        var system = world.GetExistingSystemManaged(type);
        if (system == null && world.SystemTypes.All(t => t != type))
            return;
        Console.WriteLine($"{new string(' ', depth * 2)}{type.FullName}");
        if (system is ComponentSystemGroup group)
            foreach (var child in group.Systems)
                PrintSystems(world, child, depth + 1);
    }
}
