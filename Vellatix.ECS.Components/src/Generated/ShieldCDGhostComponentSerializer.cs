/*
 * Replicates the ShieldCD component's single boolean, `active`, for Unity NetCode ghosts by
 * storing it in a one-field snapshot as a uint of 1 or 0. The public and IGhostSerializer entry
 * points take raw pointers, reinterpret them with TypeCast as Snapshot or ShieldCD, and hand off
 * to the private *Generated methods that touch the field. On send, one change-mask bit is set when
 * the snapshot differs from its baseline, and the value is delta-packed only when that bit is set.
 * On receive, the same bit decides whether to read a value or copy the baseline. GetState builds a
 * descriptor on its first successful call and keeps it in static fields shared by every caller.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.NetCode;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct ShieldCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Wire-side copy of the component: one uint per replicated field, whose byte size is what
        /// SizeInSnapshot and GetState report.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// CopyToSnapshotGenerated writes only 1 (active true) or 0 (false) here.
            /// </summary>
            public uint active;
        }
        /// <summary>
        /// Bit 0 of the mask tracks `active`; the constant is both the mask width read or written
        /// at startOffset and the ChangeMaskBits stored in the state.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Becomes true only when SetupFunctionPointers returns true, so a failed setup is
        /// attempted again on the next GetState call.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Descriptor shared by every GetState caller; it is filled on the first call and only
        /// rebuilt while s_StateInitialized is still false.
        /// </summary>
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;

        public bool HasGhostFields => true;

        /// <summary>
        /// Same value GetState stores as SnapshotSize, so both sides agree on the buffer stride for
        /// this component.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [ReadOnly] [NoAlias] nint component)
        {
            // No checks are made, so both pointers must address a valid Snapshot and a valid
            // ShieldCD.
            CopyToSnapshotGenerated(serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<ShieldCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in ShieldCD component)
        {
            // Maps the bool to an integer so masks and delta packing compare plain numbers, for
            // example true gives 1 and false gives 0.
            snapshot.active = (uint)(component.active ? 1 : 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref ShieldCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read and both interpolation factors are ignored, so the value
            // switches without blending; any non-zero stored value reads as true.
            component.active = snapshotBefore.active != 0;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref ShieldCD component, in ShieldCD backup)
        {
            // Copies the saved value back with no conversion, since both sides are ShieldCD.
            component.active = backup.active;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Here `snapshot` is the caller's copy of baseline0, overwritten with the predicted
            // value; the int casts keep 0 and 1 unchanged.
            snapshot.active = (uint)predictor.PredictInt((int)snapshot.active, (int)baseline1.active, (int)baseline2.active);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            // The bit is 1 only when the values differ: snapshot 1 against baseline 0 gives mask
            // 1, and both 0 gives mask 0.
            uint changeMask = (uint)((snapshot.active != baseline.active) ? 1 : 0);
            // Writes exactly one bit at startOffset; SerializeGenerated later reads that bit back
            // from the same place.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Relies on the mask having already been written at startOffset, which is why
            // Serialize calls CalculateChangeMaskGenerated first.
            var changeMask = (GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits));
            if ((changeMask & (1 << 0)) != 0)
            {
                // Delta-encodes against the baseline; when the bit is clear nothing is written, so
                // an unchanged value costs only its mask bit.
                writer.WritePackedUIntDelta(snapshot.active, baseline.active, compressionModel);
            }
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the mask inline instead of reading changeMaskData, writes the payload, and
            // only then stores the bit, so this path needs no earlier mask pass.
            uint changeMask = (uint)((snapshot.active != baseline.active) ? 1 : 0);
            if ((changeMask & (1 << 0)) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.active, baseline.active, compressionModel);
            }
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The bit must be the one the sender stored for this component at the same
            // startOffset, because it alone decides whether a value follows in the stream.
            var changeMask = (GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits));
            if ((changeMask & (1 << 0)) != 0)
            {
                // Decoding needs the same baseline and compression model the writer used; with any
                // other, the value comes out wrong and later reads in the stream drift.
                snapshot.active = reader.ReadPackedUIntDelta(baseline.active, compressionModel);
            }
            else
            {
                // An unchanged field still gets the baseline copied in, so the snapshot is always
                // fully defined after deserializing.
                snapshot.active = baseline.active;
            }
        }
        /// <summary>
        /// Lazily builds the serializer descriptor with the component type, sizes, mask width,
        /// prefab and send rules, then registers this type's function pointers.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<ShieldCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<ShieldCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients | GhostSendType.OnlyInterpolatedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 1624404400857247804,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // A zero-sized component type is reported with size 0 regardless of what SizeOf
                // returned.
                if (s_State.ComponentType.IsZeroSized) s_State.ComponentSize = 0;
                // The setup result becomes the initialized flag, so s_State is reused only after
                // setup has succeeded.
                s_StateInitialized = ComponentSerializationHelper<ShieldCD, Snapshot, ShieldCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }

            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly] [NoAlias] nint snapshotBefore, [ReadOnly] [NoAlias] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<ShieldCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly] [NoAlias] nint snapshot, [ReadOnly] [NoAlias] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Order matters: the mask has to be in changeMaskData before SerializeGenerated reads
            // it.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly] [NoAlias] nint snapshot, [ReadOnly] [NoAlias] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly] [NoAlias] nint snapshot, [ReadOnly] [NoAlias] nint baseline0, [ReadOnly] [NoAlias] nint baseline1, [ReadOnly] [NoAlias] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // `var` copies the Snapshot out of baseline0, so the prediction overwrites only this
            // local and never the baseline buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Both the mask and the delta are taken against the predicted baseline, so the reader
            // must rebuild that same prediction to decode the value.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly] [NoAlias] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [ReadOnly] [NoAlias] nint baseline)
        {
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Interface members forward to the public inlined methods with the same pointers, keeping
        /// one implementation for each operation.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }

        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
