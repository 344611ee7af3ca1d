// Stand-in for ghost replication: a plain copy of a server world's ghosts to one client world
// through the registered serializers. Each call sends every ghost: first the ghost list (ids and
// spawn ticks), so that entity fields can name ghosts that come later in the stream; then, per
// ghost and registered serializer, a bit for "has the component", the enabled bit where the
// serializer sends it, and the change mask and fields of the component, or the length and then
// each element of a buffer. Fields go as deltas against the snapshot the client read last, which
// counts as acknowledged at once (zero at first).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode.LowLevel.Unsafe;

namespace Unity.NetCode
{
    public sealed unsafe class GhostReplication
    {
        private readonly World server, client;
        private readonly Dictionary<SpawnedGhost, Entity> ghostMap = new Dictionary<SpawnedGhost, Entity>();
        private readonly Dictionary<(SpawnedGhost, int), byte[]> acknowledged = new Dictionary<(SpawnedGhost, int), byte[]>();
        private readonly StreamCompressionModel model = StreamCompressionModel.Default;

        public GhostReplication(World server, World client)
        {
            this.server = server;
            this.client = client;
        }

        // Sends the server's ghosts to the client; returns the number of bits sent.
        public int Replicate()
        {
            var writer = new DataStreamWriter(0, Allocator.Temp);
            Write(ref writer);
            var reader = new DataStreamReader(writer.AsNativeArray());
            Read(ref reader);
            return writer.LengthInBits;
        }

        private void Write(ref DataStreamWriter writer)
        {
            var entityManager = server.EntityManager;
            var states = Serializers(server);
            var serializerState = new GhostSerializerState { GhostFromEntity = new ComponentLookup<GhostInstance>(entityManager) };
            var entities = entityManager.CreateEntityQuery(typeof(GhostInstance)).ToEntityArray(Allocator.Temp).ToArray();
            writer.WritePackedUInt((uint)entities.Length, model);
            foreach (var entity in entities)
            {
                var ghost = entityManager.GetComponentData<GhostInstance>(entity);
                writer.WritePackedUInt((uint)ghost.ghostId, model);
                writer.WritePackedUInt(ghost.spawnTick.SerializedData, model);
            }
            foreach (var entity in entities)
            {
                var ghost = entityManager.GetComponentData<GhostInstance>(entity);
                for (int i = 0; i < states.Count; i++)
                {
                    var state = states[i];
                    var type = state.ComponentType.Type;
                    bool has = entityManager.HasComponent(entity, type);
                    writer.WriteRawBits(has ? 1u : 0u, 1);
                    if (!has)
                        continue;
                    if (state.SerializesEnabledBit != 0)
                        writer.WriteRawBits(entityManager.StoreOf(type).IsPresent(entity.Index) ? 1u : 0u, 1);
                    var values = Values(entityManager, entity, state);
                    if (state.IsBuffer)
                        writer.WritePackedUInt((uint)values.Count, model);
                    int size = SnapshotSize(state);
                    var snapshots = new byte[values.Count * size + 1];
                    var baselines = Baselines(new SpawnedGhost { ghostId = ghost.ghostId, spawnTick = ghost.spawnTick }, i, snapshots.Length);
                    for (int e = 0; e < values.Count; e++)
                    {
                        var component = ToBytes(values[e]);
                        var changeMask = new uint[state.ChangeMaskBits / 32 + 1];
                        var data = new DataStreamWriter(0, Allocator.Temp);
                        fixed (byte* snapshot = &snapshots[e * size], baseline = &baselines[e * size], c = component)
                        fixed (uint* mask = changeMask)
                        {
                            state.CopyToSnapshot(in serializerState, (IntPtr)snapshot, (IntPtr)c);
                            state.Serialize((IntPtr)snapshot, (IntPtr)baseline, (IntPtr)mask, 0, ref data, in model);
                        }
                        for (int bit = 0; bit < state.ChangeMaskBits; bit += 32)
                            writer.WriteRawBits(changeMask[bit / 32], Math.Min(32, state.ChangeMaskBits - bit));
                        var dataReader = new DataStreamReader(data.AsNativeArray());
                        for (int bit = 0; bit < data.LengthInBits; bit += 32)
                        {
                            int count = Math.Min(32, data.LengthInBits - bit);
                            writer.WriteRawBits(dataReader.ReadRawBits(count), count);
                        }
                    }
                }
            }
        }

        private void Read(ref DataStreamReader reader)
        {
            var entityManager = client.EntityManager;
            var states = Serializers(client);
            var deserializerState = new GhostDeserializerState { GhostMap = ghostMap };
            var ghosts = new SpawnedGhost[reader.ReadPackedUInt(model)];
            for (int n = 0; n < ghosts.Length; n++)
            {
                ghosts[n] = new SpawnedGhost { ghostId = (int)reader.ReadPackedUInt(model), spawnTick = new NetworkTick(reader.ReadPackedUInt(model)) };
                if (!ghostMap.ContainsKey(ghosts[n]))
                {
                    // The client entity starts bare, with only GhostInstance, and gains components
                    // as their bits arrive; NetCode instead spawns a ghost from its prefab.
                    ghostMap[ghosts[n]] = entityManager.CreateEntity();
                    entityManager.AddComponentData(ghostMap[ghosts[n]], new GhostInstance { ghostId = ghosts[n].ghostId, spawnTick = ghosts[n].spawnTick });
                }
            }
            // A ghost missing from a later stream keeps its client entity here, whereas NetCode
            // despawns ghosts the server has destroyed.
            foreach (var ghost in ghosts)
            {
                var entity = ghostMap[ghost];
                for (int i = 0; i < states.Count; i++)
                {
                    if (reader.ReadRawBits(1) == 0)
                        continue;
                    var state = states[i];
                    var type = state.ComponentType.Type;
                    if (!entityManager.HasComponent(entity, type))
                        entityManager.AddComponent(entity, type);
                    if (state.SerializesEnabledBit != 0)
                        entityManager.SetComponentEnabled(entity, type, reader.ReadRawBits(1) != 0);
                    var values = Values(entityManager, entity, state);
                    int length = state.IsBuffer ? (int)reader.ReadPackedUInt(model) : 1;
                    int size = SnapshotSize(state);
                    var snapshots = new byte[length * size + 1];
                    var baselines = Baselines(ghost, i, snapshots.Length);
                    for (int e = 0; e < length; e++)
                    {
                        var changeMask = new uint[state.ChangeMaskBits / 32 + 1];
                        for (int bit = 0; bit < state.ChangeMaskBits; bit += 32)
                            changeMask[bit / 32] = reader.ReadRawBits(Math.Min(32, state.ChangeMaskBits - bit));
                        if (e == values.Count)
                            values.Add(Activator.CreateInstance(type));
                        var component = ToBytes(values[e]);
                        fixed (byte* snapshot = &snapshots[e * size], baseline = &baselines[e * size], c = component)
                        fixed (uint* mask = changeMask)
                        {
                            state.Deserialize(ref reader, in model, (IntPtr)mask, 0, (IntPtr)snapshot, (IntPtr)baseline);
                            state.CopyFromSnapshot(in deserializerState, (IntPtr)c, 0, 0, (IntPtr)snapshot, (IntPtr)snapshot);
                        }
                        values[e] = FromBytes(type, component);
                    }
                    if (state.IsBuffer)
                    {
                        var buffer = (IList)entityManager.GetBoxed(entity, type);
                        buffer.Clear();
                        for (int e = 0; e < length; e++)
                            buffer.Add(values[e]);
                    }
                    else
                        entityManager.SetBoxed(entity, type, values[0]);
                    acknowledged[(ghost, i)] = snapshots;
                }
            }
        }

        private static List<GhostComponentSerializer.State> Serializers(World world) =>
            world.EntityManager.CreateEntityQuery(typeof(GhostComponentSerializerCollectionData)).GetSingleton<GhostComponentSerializerCollectionData>().Serializers;

        // A tag's snapshot has no bytes; it still gets one so that its pointer points somewhere.
        private static int SnapshotSize(GhostComponentSerializer.State state) => Math.Max(state.SnapshotSize, 1);

        // The component, or the buffer's elements.
        private static List<object> Values(EntityManager entityManager, Entity entity, GhostComponentSerializer.State state)
        {
            var value = entityManager.GetBoxed(entity, state.ComponentType.Type);
            var values = new List<object>();
            if (state.IsBuffer)
                foreach (var element in (IList)value)
                    values.Add(element);
            else
                values.Add(value);
            return values;
        }

        // The last acknowledged snapshots of a ghost's component, cut or zero-padded to length.
        private byte[] Baselines(SpawnedGhost ghost, int serializerIndex, int length)
        {
            var baselines = new byte[length];
            if (acknowledged.TryGetValue((ghost, serializerIndex), out var last))
                Array.Copy(last, baselines, Math.Min(last.Length, length));
            return baselines;
        }

        private static byte[] ToBytes(object value) =>
            (byte[])typeof(GhostReplication).GetMethod(nameof(Bytes), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(value.GetType()).Invoke(null, new[] { value });

        private static object FromBytes(Type type, byte[] bytes) =>
            typeof(GhostReplication).GetMethod(nameof(Value), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(type).Invoke(null, new object[] { bytes });

        private static byte[] Bytes<T>(T value) where T : struct
        {
            var bytes = new byte[Unsafe.SizeOf<T>()];
            Unsafe.WriteUnaligned(ref bytes[0], value);
            return bytes;
        }

        private static T Value<T>(byte[] bytes) where T : struct => Unsafe.ReadUnaligned<T>(ref bytes[0]);
    }
}
