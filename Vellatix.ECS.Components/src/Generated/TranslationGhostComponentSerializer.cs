/*
 * Replicates a Translation component's float3 Value through NetCode as three float fields in a
 * flat Snapshot. On send, the component is copied into the snapshot and compared with a baseline
 * to set one change-mask bit shared by all three axes; when that bit is set, each axis is written
 * as a packed float delta in x, y, z order. On receive, the same bit is read back, and the code
 * either decodes three deltas or copies the baseline. Applying a snapshot takes snapshotBefore
 * as-is, without blending toward snapshotAfter. Public pointer methods reinterpret raw addresses
 * and forward to private Generated methods. GetState caches the registration record in statics.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Transforms;

namespace Vellatix.ECS.Components.Generated {
    [BurstCompile]
    public partial struct TranslationGhostComponentSerializer : IGhostSerializer {
        /// <summary>
        /// Flat copy of Translation.Value. The declared field order matches the order used when
        /// writing to and reading from the stream.
        /// </summary>
        public struct Snapshot {
            public float Value_x;
            public float Value_y;
            public float Value_z;
        }

        /// <summary>
        /// One bit covers all three axes, so a change in any single axis sends all three.
        /// </summary>
        const int ChangeMaskBits = 1;

        /// <summary>
        /// Becomes true only after SetupFunctionPointers succeeds. Until then, GetState rebuilds
        /// s_State on each call.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;

        /// <summary>
        /// True because Snapshot holds three fields.
        /// </summary>
        public bool HasGhostFields => true;

        /// <summary>
        /// Three float fields, 12 bytes.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        /// <summary>
        /// Reinterprets the raw snapshot and component addresses as typed references, then fills
        /// the snapshot in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot,
            [NoAlias, ReadOnly] nint component) =>
            CopyToSnapshotGenerated(serializerState,
                ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot),
                in GhostComponentSerializer.TypeCast<Translation>(component));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot,
            in Translation component) {
            // Splits the float3 into separate fields so that each axis can be compared and
            // delta-encoded on its own.
            snapshot.Value_x = component.Value.x;
            snapshot.Value_y = component.Value.y;
            snapshot.Value_z = component.Value.z;
        }

        /// <summary>
        /// Ignores snapshotAfter and both interpolation factors. The component takes the older
        /// snapshot's position unchanged, so this method does no smoothing between snapshots.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref Translation component,
            float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore,
            in Snapshot snapshotAfter) {
            component.Value = new float3(snapshotBefore.Value_x, snapshotBefore.Value_y, snapshotBefore.Value_z);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref Translation component, in Translation backup) {
            // Copies each axis from the backup in turn, which has the same effect as assigning the
            // whole float3.
            component.Value.x = backup.Value.x;
            component.Value.y = backup.Value.y;
            component.Value.z = backup.Value.z;
        }

        /// <summary>
        /// Empty: the float fields get no prediction. In SerializeWithPredictedBaseline, the
        /// baseline therefore stays equal to baseline0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2,
            ref GhostDeltaPredictor predictor) {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData,
            int startOffset) {
            // Each axis is compared with exact float equality, and the results are OR-ed into one
            // bit. For example, snapshot (1, 2, 3) against baseline (1, 2, 4) gives 0|0|1 = 1, so
            // all axes are sent. A NaN axis compares unequal to itself and sets the bit every
            // time, while -0 and +0 compare equal.
            var changeMask = (snapshot.Value_x == baseline.Value_x ? 0 : 1) |
                             (snapshot.Value_y == baseline.Value_y ? 0 : 1) |
                             (snapshot.Value_z == baseline.Value_z ? 0 : 1);
            // Stores the single bit at startOffset in the shared change-mask buffer, where
            // SerializeGenerated later reads it.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, (uint) changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData,
            int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) {
            // Reads back the bit that CalculateChangeMaskGenerated stored. Serialize calls that
            // method first, so the bit describes this snapshot and baseline.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // All three writes test bit 0, so either all three deltas are written or none are. In
            // the example above, x and y go out as zero deltas alongside z's change.
            if ((changeMask & (1u << 0)) != 0) writer.WritePackedFloatDelta(snapshot.Value_x, baseline.Value_x, compressionModel);
            if ((changeMask & (1u << 0)) != 0) writer.WritePackedFloatDelta(snapshot.Value_y, baseline.Value_y, compressionModel);
            if ((changeMask & (1u << 0)) != 0) writer.WritePackedFloatDelta(snapshot.Value_z, baseline.Value_z, compressionModel);
        }

        /// <summary>
        /// Computes the mask inline, writes the fields, and then stores the mask. Unlike Serialize,
        /// it needs no earlier CalculateChangeMaskGenerated call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData,
            int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) {
            var changeMask = (snapshot.Value_x == baseline.Value_x ? 0 : 1) |
                             (snapshot.Value_y == baseline.Value_y ? 0 : 1) |
                             (snapshot.Value_z == baseline.Value_z ? 0 : 1);
            if ((changeMask & (1u << 0)) != 0) writer.WritePackedFloatDelta(snapshot.Value_x, baseline.Value_x, compressionModel);
            if ((changeMask & (1u << 0)) != 0) writer.WritePackedFloatDelta(snapshot.Value_y, baseline.Value_y, compressionModel);
            if ((changeMask & (1u << 0)) != 0) writer.WritePackedFloatDelta(snapshot.Value_z, baseline.Value_z, compressionModel);
            // Stored after the writes, so changeMaskData still ends up holding the bit that
            // decided them.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, (uint) changeMask, startOffset,
                ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel,
            nint changeMaskData, int startOffset, ref Snapshot snapshot, [NoAlias] in Snapshot baseline) {
            // Must decode in the same x, y, z order the writer used. A different order would
            // assign each delta to the wrong axis.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // If the bit is set, a delta is decoded against the baseline axis. If it is clear,
            // nothing was sent, so the baseline value is copied in and the snapshot stays
            // complete.
            if ((changeMask & (1u << 0)) != 0) snapshot.Value_x = reader.ReadPackedFloatDelta(baseline.Value_x, compressionModel);
            else snapshot.Value_x = baseline.Value_x;
            if ((changeMask & (1u << 0)) != 0) snapshot.Value_y = reader.ReadPackedFloatDelta(baseline.Value_y, compressionModel);
            else snapshot.Value_y = baseline.Value_y;
            if ((changeMask & (1u << 0)) != 0) snapshot.Value_z = reader.ReadPackedFloatDelta(baseline.Value_z, compressionModel);
            else snapshot.Value_z = baseline.Value_z;
        }

        /// <summary>
        /// Builds the registration record lazily on first use and returns the cached value
        /// afterwards. The SystemState is passed only to SetupFunctionPointers.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state) {
            if (!s_StateInitialized) {
                // SerializesEnabledBit is 0, so only the position fields are included, not the
                // enabled state. SendMask and PrefabType match the other serializers here.
                s_State = new GhostComponentSerializer.State {
                    GhostFieldsHash = 17627838338810177770ul,
                    ComponentType = ComponentType.ReadWrite<Translation>(),
                    ComponentSize = UnsafeUtility.SizeOf<Translation>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients | GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 1185573726043932634ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // For a zero-sized type, ComponentSize is set to 0. Translation holds a float3, so
                // this normally leaves the size as SizeOf reported.
                if (s_State.ComponentType.IsZeroSized) s_State.ComponentSize = 0;
                // Registers the function pointers for this serializer. The cache flag turns true
                // only if this succeeds.
                s_StateInitialized = ComponentSerializationHelper<Translation, Snapshot, TranslationGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }

            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
            => CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<Translation>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        /// <summary>
        /// Computing the mask first is required: SerializeGenerated reads the bit from
        /// changeMaskData rather than comparing the fields itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref returned by TypeCast to a var copies the value, so the caller's
            // baseline0 buffer is never modified.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // PredictDeltaGenerated is empty, so the mask and deltas below are computed against
            // baseline0 unchanged.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        /// <summary>
        /// Fills the snapshot from the stream using the baseline and the change-mask bit supplied
        /// by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
            => DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        /// <summary>
        /// The explicit interface members forward to the public methods of the same name, so
        /// interface callers and direct callers share one path.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component) =>
            CopyToSnapshot(in serializerState, snapshot, component);

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component,
            float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore,
            nint snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor,
                snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1,
            nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData,
                startOffset, ref writer, in compressionModel);

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel,
            nint changeMask, int startOffset, nint snapshot, nint baseline) =>
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
