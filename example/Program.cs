// The start: does the host's part. It creates the server and client worlds with the project's
// systems, updates them frame by frame and prints what the project's code did.
using System;
using System.Linq;
using Unity.Core;
using Unity.Entities;

public static class Program
{
    const float DeltaTime = 1f / 30f;

    public static void Main()
    {
        var game = typeof(SfxTableID).Assembly;
        var server = World.Create("Server", WorldSystemFilterFlags.ServerSimulation, game);
        var client = World.Create("Client", WorldSystemFilterFlags.ClientSimulation | WorldSystemFilterFlags.Presentation, game);

        for (int frame = 1; frame <= 3; frame++)
            foreach (var world in new[] { server, client })
            {
                world.SetTime(new TimeData(frame * DeltaTime, DeltaTime));
                world.Update();
            }

        foreach (var world in new[] { server, client })
        {
            Console.WriteLine($"== {world.Name} world, systems in update order");
            foreach (var root in new[] { typeof(InitializationSystemGroup), typeof(SimulationSystemGroup), typeof(PresentationSystemGroup) })
                PrintSystems(world, root, 1);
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
