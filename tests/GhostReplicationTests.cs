/*
 * Checks that ghost components and buffers travel from a server world to a client world through
 * GhostReplication. Server ghosts are plain entities carrying a GhostInstance, and OnClient finds
 * their client copies by ghost id after Replicate. The reflection helpers build values with every
 * ghost field set to a non-default value and call generic EntityManager helpers with a runtime
 * type, so one test can cover every registered serializer. The remaining tests compare Replicate's
 * return values across runs to isolate what a change adds. They also cover entity remapping,
 * buffers, enabled bits, fixed strings and quantised floats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Vellatix.ECS.Components;
using Xunit;

public class GhostReplicationTests
{
    /// <summary>
    /// Both worlds load systems from the assembly holding NameCD; the client world also runs
    /// Presentation systems.
    /// </summary>
    private readonly World server = World.Create("Server", WorldSystemFilterFlags.ServerSimulation, typeof(NameCD).Assembly);
    private readonly World client = World.Create("Client", WorldSystemFilterFlags.ClientSimulation | WorldSystemFilterFlags.Presentation, typeof(NameCD).Assembly);
    private readonly GhostReplication replication;

    public GhostReplicationTests() { replication = new GhostReplication(server, client); }

    /// <summary>
    /// Reads the serializer list from the world's GhostComponentSerializerCollectionData singleton;
    /// the first test compares the server and client lists entry by entry.
    /// </summary>
    private static List<GhostComponentSerializer.State> Serializers(World world) =>
        world.EntityManager.CreateEntityQuery(typeof(GhostComponentSerializerCollectionData)).GetSingleton<GhostComponentSerializerCollectionData>().Serializers;

    private Entity Ghost(int ghostId)
    {
        var entity = server.EntityManager.CreateEntity();
        // Every ghost shares spawn tick 5, so only ghostId tells them apart, and OnClient looks
        // them up by it.
        server.EntityManager.AddComponentData(entity, new GhostInstance { ghostId = ghostId, spawnTick = new NetworkTick(5) });
        return entity;
    }

    /// <summary>
    /// Single throws if no client entity, or more than one, carries the id, so ghost ids within a
    /// test must be distinct.
    /// </summary>
    private Entity OnClient(int ghostId) =>
        client.EntityManager.CreateEntityQuery(typeof(GhostInstance)).ToEntityArray(Allocator.Temp)
            .Single(e => client.EntityManager.GetComponentData<GhostInstance>(e).ghostId == ghostId);

    // A value other than the type's default; entity fields point at the given entity.
    private static object NonDefault(Type type, Entity entity)
    {
        if (type == typeof(bool))
            return true;
        if (type == typeof(float))
            return 3f;
        // Picks the first declared enum value that is not zero; an enum whose only member is zero
        // falls back to 1.
        if (type.IsEnum)
            return Enum.GetValues(type).Cast<object>().FirstOrDefault(v => Convert.ToInt64(v) != 0) ?? Enum.ToObject(type, 1);
        // Remaining primitives, such as int, byte or double, get 3 converted to their type.
        if (type.IsPrimitive)
            return Convert.ChangeType(3, type);
        if (type == typeof(Entity))
            return entity;
        if (type == typeof(FixedString64Bytes))
            return new FixedString64Bytes("ghost");
        // Any other struct is built field by field, private fields included, by recursing into
        // each field's type.
        var value = Activator.CreateInstance(type);
        foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            field.SetValue(value, NonDefault(field.FieldType, entity));
        return value;
    }

    // The component with each ghost field set to a non-default value.
    private static object WithGhostFields(Type type, Entity entity)
    {
        var value = Activator.CreateInstance(type);
        // Only public members marked GhostField get values; all others stay default, so they
        // compare equal on the client whether or not they are sent.
        foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.IsDefined(typeof(GhostFieldAttribute))))
            field.SetValue(value, NonDefault(field.FieldType, entity));
        foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.IsDefined(typeof(GhostFieldAttribute))))
            property.SetValue(value, NonDefault(property.PropertyType, entity));
        return value;
    }

    /// <summary>
    /// Bridges a runtime Type to the generic helpers below by closing the named private static
    /// method over that type and invoking it with args.
    /// </summary>
    private static object Call(string name, Type type, params object[] args) =>
        typeof(GhostReplicationTests).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(type).Invoke(null, args);

    /// <summary>
    /// The boxed value from WithGhostFields is unboxed to T here, so its runtime type must be
    /// exactly T.
    /// </summary>
    private static void AddComponent<T>(EntityManager entityManager, Entity entity, object value) where T : struct, IComponentData =>
        entityManager.AddComponentData(entity, (T)value);

    private static void AddBuffer<T>(EntityManager entityManager, Entity entity, object value) where T : struct, IBufferElementData
    {
        var buffer = entityManager.AddBuffer<T>(entity);
        // Three copies of the element are added so the round trip also checks the buffer length.
        for (int i = 0; i < 3; i++)
            buffer.Add((T)value);
    }

    /// <summary>
    /// A buffer comes back as all of its elements, a plain component as a one-element array read
    /// through GetComponentData closed over T.
    /// </summary>
    private static object[] Read<T>(EntityManager entityManager, Entity entity) where T : struct =>
        typeof(IBufferElementData).IsAssignableFrom(typeof(T))
            ? ((object[])typeof(GhostReplicationTests).GetMethod(nameof(ReadBuffer), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(typeof(T)).Invoke(null, new object[] { entityManager, entity }))
            : new object[] { typeof(EntityManager).GetMethod(nameof(EntityManager.GetComponentData)).MakeGenericMethod(typeof(T)).Invoke(entityManager, new object[] { entity }) };

    private static object[] ReadBuffer<T>(EntityManager entityManager, Entity entity) where T : struct, IBufferElementData =>
        entityManager.GetBuffer<T>(entity).ToArray().Cast<object>().ToArray();

    private static bool IsEnabled<T>(EntityManager entityManager, Entity entity) where T : struct => entityManager.IsComponentEnabled<T>(entity);

    private static void Disable<T>(EntityManager entityManager, Entity entity) where T : struct => entityManager.SetComponentEnabled<T>(entity, false);

    /// <summary>
    /// Formats every field of a value for the failure message.
    /// </summary>
    private static string Describe(object value) =>
        value.GetType().Name + " {" + string.Join(", ", value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Select(f => $"{f.Name} = {f.GetValue(value)}")) + "}";

    [Fact]
    public void EveryRegisteredSerializerRoundTrips()
    {
        var states = Serializers(server);
        // The count pins the number of registered serializers, so the test fails whenever that set
        // grows or shrinks.
        Assert.Equal(84, states.Count);
        // Both worlds must register the same component types in the same order.
        Assert.Equal(states.Select(s => s.ComponentType.Type), Serializers(client).Select(s => s.ComponentType.Type));
        // Ghost 1 is the target that every entity field points at; each serializer gets its own
        // ghost with id i + 2.
        var target = Ghost(1);
        var ghosts = new Entity[states.Count];
        for (int i = 0; i < states.Count; i++)
        {
            var type = states[i].ComponentType.Type;
            ghosts[i] = Ghost(i + 2);
            Call(states[i].IsBuffer ? nameof(AddBuffer) : nameof(AddComponent), type, server.EntityManager, ghosts[i], WithGhostFields(type, target));
            // Enableable components are disabled on the server, so the client must receive a
            // cleared bit rather than the default enabled state.
            if (states[i].SerializesEnabledBit != 0)
                Call(nameof(Disable), type, server.EntityManager, ghosts[i]);
        }

        replication.Replicate();

        for (int i = 0; i < states.Count; i++)
        {
            var type = states[i].ComponentType.Type;
            // Entity fields are expected to point at the client's copy of ghost 1, not at the
            // server entity.
            var expected = WithGhostFields(type, OnClient(1));
            var received = (object[])Call(nameof(Read), type, client.EntityManager, OnClient(i + 2));
            Assert.Equal(states[i].IsBuffer ? 3 : 1, received.Length);
            // Boxed structs compare through ValueType.Equals, field by field.
            foreach (var value in received)
                Assert.True(Equals(expected, value), $"expected {Describe(expected)}, received {Describe(value)}");
            if (states[i].SerializesEnabledBit != 0)
                Assert.False((bool)Call(nameof(IsEnabled), type, client.EntityManager, OnClient(i + 2)), type.Name);
        }
    }

    [Fact]
    public void AnUnchangedComponentWritesOnlyItsChangeMaskBitsAndAChangedFieldOnlyItself()
    {
        var ghost = Ghost(1);
        server.EntityManager.AddComponentData(ghost, new ObjectDataCD { amount = 5, variation = 2 });
        // The first run carries the new ghost, and the counts compared below come only from the
        // later runs.
        replication.Replicate();
        int unchanged = replication.Replicate();
        server.EntityManager.SetComponentData(ghost, new ObjectDataCD { amount = 5, variation = 9 });
        int changed = replication.Replicate();
        server.EntityManager.RemoveComponent<ObjectDataCD>(ghost);
        int without = replication.Replicate();

        // Unchanged minus without is expected to be 4, the amount an unchanged ObjectDataCD still
        // adds; changing variation from 2 to 9 is expected to add 7 over the unchanged run.
        Assert.Equal(4, unchanged - without);
        Assert.Equal(7, changed - unchanged);
        // After the server removes the component, the client still holds the last received values,
        // amount 5 and variation 9.
        var received = client.EntityManager.GetComponentData<ObjectDataCD>(OnClient(1));
        Assert.Equal(5, received.amount);
        Assert.Equal(9, received.variation);
    }

    [Fact]
    public void FieldsTravelAsDeltasAgainstTheLastAcknowledgedSnapshot()
    {
        var ghost = Ghost(1);
        server.EntityManager.AddComponentData(ghost, new MealsEatenCD { Value = 100000 });
        int first = replication.Replicate();
        int unchanged = replication.Replicate();
        server.EntityManager.SetComponentData(ghost, new MealsEatenCD { Value = 100001 });
        int next = replication.Replicate();

        // Sending 100000 for the first time adds 21 over an unchanged run, while the one-step
        // change to 100001 adds only 7.
        Assert.Equal(21, first - unchanged);
        Assert.Equal(7, next - unchanged);
        Assert.Equal(100001, client.EntityManager.GetComponentData<MealsEatenCD>(OnClient(1)).Value);
    }

    [Fact]
    public void EntityFieldsArriveAsTheClientsEntityOfTheSameGhost()
    {
        // Ten extra plain entities shift the server's entity indices so server and client entities
        // of the same ghost differ, which the NotEqual check relies on.
        var notAGhost = server.EntityManager.CreateEntity();
        for (int i = 0; i < 10; i++)
            server.EntityManager.CreateEntity();
        var owned = Ghost(2);
        var owner = Ghost(1);
        var orphan = Ghost(3);
        server.EntityManager.AddComponentData(owned, new OwnerReferenceCD { owner = owner });
        // Points at an entity without a GhostInstance; the client must receive Entity.Null for it.
        server.EntityManager.AddComponentData(orphan, new OwnerReferenceCD { owner = notAGhost });

        replication.Replicate();

        Assert.NotEqual(owner, OnClient(1));
        Assert.Equal(OnClient(1), client.EntityManager.GetComponentData<OwnerReferenceCD>(OnClient(2)).owner);
        Assert.Equal(Entity.Null, client.EntityManager.GetComponentData<OwnerReferenceCD>(OnClient(3)).owner);
    }

    [Fact]
    public void ABufferArrivesWithItsLengthAndEveryElement()
    {
        var ghost = Ghost(1);
        var talents = server.EntityManager.AddBuffer<PetTalentBuffer>(ghost);
        talents.Add(new PetTalentBuffer { petTalentID = (PetTalent)1, points = 4 });
        talents.Add(new PetTalentBuffer { petTalentID = (PetTalent)2, points = 0 });
        talents.Add(new PetTalentBuffer { petTalentID = (PetTalent)3, points = 7 });
        replication.Replicate();
        Assert.Equal(talents.ToArray(), client.EntityManager.GetBuffer<PetTalentBuffer>(OnClient(1)).ToArray());

        // Shrinking the buffer from three elements to one with a changed value checks that both
        // the length and the contents arrive.
        talents.Clear();
        talents.Add(new PetTalentBuffer { petTalentID = (PetTalent)3, points = 8 });
        replication.Replicate();
        Assert.Equal(talents.ToArray(), client.EntityManager.GetBuffer<PetTalentBuffer>(OnClient(1)).ToArray());
    }

    [Fact]
    public void TheEnabledBitTravelsForEnableableComponents()
    {
        var ghost = Ghost(1);
        server.EntityManager.AddComponent<GodModeCD>(ghost);
        // The component is disabled before the first replication, so the client copy must arrive
        // present but disabled.
        server.EntityManager.SetComponentEnabled<GodModeCD>(ghost, false);
        replication.Replicate();
        Assert.True(client.EntityManager.HasComponent<GodModeCD>(OnClient(1)));
        Assert.False(client.EntityManager.IsComponentEnabled<GodModeCD>(OnClient(1)));

        server.EntityManager.SetComponentEnabled<GodModeCD>(ghost, true);
        replication.Replicate();
        Assert.True(client.EntityManager.IsComponentEnabled<GodModeCD>(OnClient(1)));
    }

    [Fact]
    public void AFixedStringFieldArrivesWhole()
    {
        var ghost = Ghost(1);
        server.EntityManager.AddComponentData(ghost, new NameCD { Value = "Old lantern" });
        replication.Replicate();
        // The new string is longer than the first, and the client must hold all of it rather than
        // a mix with the old value.
        server.EntityManager.SetComponentData(ghost, new NameCD { Value = "Old lanterns, three" });
        replication.Replicate();
        Assert.Equal("Old lanterns, three", client.EntityManager.GetComponentData<NameCD>(OnClient(1)).Value.ToString());
    }

    [Fact]
    public void AQuantisedFloatArrivesRounded()
    {
        var ghost = Ghost(1);
        // timeLeftToCraft 2.7 is expected back as 3, so this field arrives at whole-unit
        // precision.
        server.EntityManager.AddComponentData(ghost, new CraftingCD { currentlyCraftingIndex = 2, timeLeftToCraft = 2.7f });
        replication.Replicate();
        Assert.Equal(3f, client.EntityManager.GetComponentData<CraftingCD>(OnClient(1)).timeLeftToCraft);
    }
}
