/*
 * Checks three pieces of client-world timing and animation bookkeeping. The first is how many
 * physics ticks a frame records from the server tick. The second is the order of the fixed-tick
 * interpolation groups inside the simulation group. The third is how
 * AnimationUtilities.TriggerAnimation fills a fixed ring of animation entries.
 */
using System.Linq;
using Animation.Components;
using FixedTickInterpolation;
using Unity.Core;
using Unity.Entities;
using Unity.NetCode;
using Xunit;

public class FixedTickAndAnimationTests
{
    [Fact]
    public void PhysicsStepsAreCountedPerFrameFromTheServerTick()
    {
        var world = World.Create("Client", WorldSystemFilterFlags.ClientSimulation, typeof(SfxTableID).Assembly);
        var em = world.EntityManager;
        var steps = em.CreateEntityQuery(typeof(LastRecordedPhysicsStepCD));
        Assert.Equal(0, steps.GetSingleton<LastRecordedPhysicsStepCD>().physicsTicks);
        var time = em.CreateEntityQuery(typeof(NetworkTime));
        // The NetworkTime singleton must exist before Frame can write to it with SetSingleton.
        em.AddComponentData(em.CreateEntity(), new NetworkTime());
        int Frame(uint tick)
        {
            time.SetSingleton(new NetworkTime { ServerTick = new NetworkTick(tick) });
            world.SetTime(new TimeData(0, 0.1f));
            world.Update();
            return steps.GetSingleton<LastRecordedPhysicsStepCD>().physicsTicks;
        }
        // Trace: the first frame counts 1, and moving from 100 to 103 counts 3. A repeat of 103
        // counts 0, and a step back to 101 also counts 0 while keeping 103 as the last tick, so
        // 104 then counts 1.
        Assert.Equal(1, Frame(100));
        Assert.Equal(3, Frame(103));
        Assert.Equal(0, Frame(103));
        Assert.Equal(0, Frame(101));
        Assert.Equal(1, Frame(104));
    }

    [Fact]
    public void TheSwapGroupUpdatesBeforeTheSmoothingGroup()
    {
        var world = World.Create("Client", WorldSystemFilterFlags.ClientSimulation, typeof(SfxTableID).Assembly);
        var order = world.GetExistingSystemManaged<SimulationSystemGroup>().Systems.ToList();
        Assert.True(order.IndexOf(typeof(FixedTickInterpolationSwapSystemGroup)) < order.IndexOf(typeof(FixedTickInterpolationSmoothingSystemGroup)));
    }

    [Fact]
    public void TriggeredAnimationsAreStampedAndTheRingKeepsTheNewest()
    {
        var em = new World("Test", WorldSystemFilterFlags.ClientSimulation).EntityManager;
        var buffer = em.AddBuffer<AnimationBuffer>(em.CreateEntity());
        buffer.EnsureCapacity(AnimationBuffer.PLAYER_CAPACITY);
        var pointer = new AnimationBufferPointer();
        // Ticks are stamped as 10 + i, so animations 1 to 5 carry ticks 11 to 15.
        for (int i = 1; i <= 5; i++)
            AnimationUtilities.TriggerAnimation(i, new NetworkTick((uint)(10 + i)), buffer, ref pointer);
        // Writes wrap around three slots: 1, 2 and 3 fill slots 0 to 2, then 4 and 5 overwrite
        // slots 0 and 1. That leaves 4, 5, 3, with the next write going to slot 2.
        Assert.Equal(new[] { 4, 5, 3 }, buffer.ToArray().Select(a => a.animID));
        Assert.Equal(new uint[] { 14, 15, 13 }, buffer.ToArray().Select(a => a.Tick.SerializedData));
        Assert.Equal(2, pointer.NextIndex);
    }
}
