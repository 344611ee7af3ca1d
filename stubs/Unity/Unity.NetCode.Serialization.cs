// Stand-in for the serializer side of Unity.NetCode: the interface the generated serializers
// implement, the helpers they call on raw snapshot memory, and the State that a serializer's
// GetState hands to NetCode with delegates that call the serializer's IGhostSerializer members.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode.LowLevel.Unsafe;

namespace Unity.NetCode
{
    public interface IGhostSerializer
    {
        void CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component);
        void CopyFromSnapshot(in GhostDeserializerState deserializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter);
        void SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel);
        void SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel);
        void Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel);
        void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, IntPtr snapshot, IntPtr baseline);
    }

    public struct GhostInstance : IComponentData
    {
        public int ghostId;
        public NetworkTick spawnTick;
    }

    public struct SpawnedGhost : IEquatable<SpawnedGhost>
    {
        public int ghostId;
        public NetworkTick spawnTick;

        public bool Equals(SpawnedGhost other) => ghostId == other.ghostId && spawnTick == other.spawnTick;
        public override bool Equals(object obj) => obj is SpawnedGhost g && Equals(g);
        public override int GetHashCode() => ghostId * 397 ^ (int)spawnTick.SerializedData;
    }

    public struct GhostSerializerState
    {
        public ComponentLookup<GhostInstance> GhostFromEntity;
    }

    public struct GhostDeserializerState
    {
        /// <summary>
        /// This stub uses a managed Dictionary, whereas NetCode's GhostMap is a native hash map.
        /// </summary>
        public Dictionary<SpawnedGhost, Entity> GhostMap;
    }

    // Predicts a value from the last baselines by carrying on their last step, scaled by how many
    // ticks lie between the newest baseline and the predicted tick.
    public struct GhostDeltaPredictor
    {
        private readonly int predictedTicks, baselineTicks;

        public GhostDeltaPredictor(NetworkTick predictedTick, NetworkTick baseline0, NetworkTick baseline1, NetworkTick baseline2)
        {
            predictedTicks = predictedTick.TicksSince(baseline0);
            baselineTicks = baseline0.TicksSince(baseline1);
        }

        public int PredictInt(int baseline0, int baseline1, int baseline2)
        {
            if (baselineTicks == 0)
                return baseline0;
            return unchecked(baseline0 + (int)((long)(baseline0 - baseline1) * predictedTicks / baselineTicks));
        }
    }

    public static class ComponentSerializationHelper<TComponent, TSnapshot, TSerializer>
        where TComponent : struct
        where TSnapshot : struct
        where TSerializer : struct, IGhostSerializer
    {
        public static bool SetupFunctionPointers(ref GhostComponentSerializer.State state, ref SystemState systemState)
        {
            GhostComponentSerializer.Setup(ref state, default(TSerializer), isBuffer: false);
            return true;
        }
    }

    public static class BufferSerializationHelper<TComponent, TSnapshot, TSerializer>
        where TComponent : struct
        where TSnapshot : struct
        where TSerializer : struct, IGhostSerializer
    {
        public static bool SetupFunctionPointers(ref GhostComponentSerializer.State state, ref SystemState systemState)
        {
            GhostComponentSerializer.Setup(ref state, default(TSerializer), isBuffer: true);
            return true;
        }
    }
}

namespace Unity.NetCode.LowLevel.Unsafe
{
    public delegate void CopyToSnapshotDelegate(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component);
    public delegate void CopyFromSnapshotDelegate(in GhostDeserializerState deserializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter);
    public delegate void SerializeDelegate(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel);
    public delegate void DeserializeDelegate(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, IntPtr snapshot, IntPtr baseline);

    public static unsafe class GhostComponentSerializer
    {
        public struct State
        {
            public ulong GhostFieldsHash;
            public ComponentType ComponentType;
            public int ComponentSize;
            public int SnapshotSize;
            public int ChangeMaskBits;
            public GhostPrefabType PrefabType;
            public GhostSendType SendMask;
            public SendToOwnerType SendToOwner;
            public ulong VariantHash;
            public int SerializationStrategyIndex;
            public int SerializesEnabledBit;
            public string SerializerName;
            public int FieldCount;

            // Filled by SetupFunctionPointers.
            public bool IsBuffer;
            /// <summary>
            /// This stub uses managed delegates bound to a default serializer instance, whereas
            /// NetCode's State holds portable function pointers for these operations.
            /// </summary>
            public CopyToSnapshotDelegate CopyToSnapshot;
            public CopyFromSnapshotDelegate CopyFromSnapshot;
            public SerializeDelegate Serialize;
            public DeserializeDelegate Deserialize;
        }

        internal static void Setup(ref State state, IGhostSerializer serializer, bool isBuffer)
        {
            state.IsBuffer = isBuffer;
            state.CopyToSnapshot = serializer.CopyToSnapshot;
            state.CopyFromSnapshot = serializer.CopyFromSnapshot;
            state.Serialize = serializer.Serialize;
            state.Deserialize = serializer.Deserialize;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ref T TypeCast<T>(IntPtr value, int offset = 0) where T : struct =>
            ref System.Runtime.CompilerServices.Unsafe.AsRef<T>((byte*)value + offset);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ref T TypeCast<T>(void* value, int offset = 0) where T : struct =>
            ref System.Runtime.CompilerServices.Unsafe.AsRef<T>((byte*)value + offset);

        // The change mask is an array of uints; numBits bits start at bit offsetInBits.
        public static void CopyToChangeMask(IntPtr changeMaskData, uint changeMask, int offsetInBits, int numBits) =>
            CopyToChangeMask((void*)changeMaskData, changeMask, offsetInBits, numBits);

        public static void CopyToChangeMask(void* changeMaskData, uint changeMask, int offsetInBits, int numBits)
        {
            uint* bits = (uint*)changeMaskData;
            for (int i = 0; i < numBits; i++)
            {
                int bit = offsetInBits + i;
                if (((changeMask >> i) & 1) != 0)
                    bits[bit >> 5] |= 1u << (bit & 31);
                else
                    bits[bit >> 5] &= ~(1u << (bit & 31));
            }
        }

        public static uint CopyFromChangeMask(IntPtr changeMaskData, int offsetInBits, int numBits) =>
            CopyFromChangeMask((void*)changeMaskData, offsetInBits, numBits);

        public static uint CopyFromChangeMask(void* changeMaskData, int offsetInBits, int numBits)
        {
            uint* bits = (uint*)changeMaskData;
            uint value = 0;
            for (int i = 0; i < numBits; i++)
            {
                int bit = offsetInBits + i;
                if ((bits[bit >> 5] & (1u << (bit & 31))) != 0)
                    value |= 1u << i;
            }
            return value;
        }
    }
}
