/*
 * Copies a SnakeSegmentCD component's two ints, groupIndex and index, into a Snapshot and back,
 * and delta-encodes that Snapshot against a baseline for Unity NetCode ghost replication.
 * Serialize computes and stores a two-bit change mask and then writes packed int deltas for the
 * changed fields. SerializeCombined does both in one pass, and SerializeWithPredictedBaseline
 * first predicts the baseline from three earlier ones. Deserialize reads the mask to rebuild the
 * Snapshot, and CopyFromSnapshot applies it to the component. GetState builds the static
 * registration state once, through the single-component helper.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
	public unsafe partial struct SnakeSegmentCDGhostComponentSerializer: IGhostSerializer
	{
        /// <summary>
        /// Bit 1 is groupIndex and bit 2 is index. The mask is always two bits, whichever fields
        /// changed.
        /// </summary>
        private const int ChangeMaskBits = 2;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Same layout as SnakeSegmentCD's two fields, so each can go through the integer delta
        /// packer without conversion.
        /// </summary>
        public struct Snapshot
        {
            public int groupIndex;
            public int index;
        }
        /// <summary>
        /// Treats the raw pointers at offset 0 as typed references. The caller must pass a
        /// Snapshot-sized buffer and a SnakeSegmentCD.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]void* snapshot, [NoAlias, ReadOnly] void* component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot,0), in GhostComponentSerializer.TypeCast<SnakeSegmentCD>(component,0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in SnakeSegmentCD component)
        {
            snapshot.groupIndex = component.groupIndex;
            snapshot.index = component.index;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<SnakeSegmentCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        /// <summary>
        /// The mask must be stored before SerializeGenerated runs, because that method reads it
        /// back from changeMaskData rather than comparing the fields itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), (void*)changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), (void*)changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Compares and writes each field in one walk, then stores the mask. The bytes written
        /// equal those from Serialize for the same snapshot and baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), (void*)changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A local value copy of baseline0, so the prediction below does not alter the caller's
            // baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            // Both fields are ints, so both are predicted here, unlike snapshots with float
            // fields.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask compares against the prediction, not the raw baseline0, so a segment whose
            // indices follow the predicted trend sends no field data.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, (void*)changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, (void*)changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, (void*)changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The explicit interface members take nint and forward to the public methods, casting to
        /// void* where those expect raw pointers.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
        {
            CopyToSnapshot(in serializerState, (void*)snapshot, (void*)component);
        }
        /// <summary>
        /// Uses snapshotBefore alone. snapshotAfter and the interpolation factors play no part, so
        /// there is no blending between snapshots.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref SnakeSegmentCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.groupIndex = snapshotBefore.groupIndex;
            component.index = snapshotBefore.index;
        }
        /// <summary>
        /// Overwrites both fields of the live component with the backup's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref SnakeSegmentCD component, in SnakeSegmentCD backup)
        {
            component.groupIndex = backup.groupIndex;
            component.index = backup.index;
        }
        /// <summary>
        /// Each field is replaced by predictor.PredictInt applied to its baseline0 value, baseline1
        /// and baseline2, in place in the working snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.groupIndex = predictor.PredictInt(snapshot.groupIndex,baseline1.groupIndex,baseline2.groupIndex);
            snapshot.index = predictor.PredictInt(snapshot.index,baseline1.index,baseline2.index);
        }
        /// <summary>
        /// Static, so every instance of this serializer shares one registration state.
        /// </summary>
        private static bool s_StateInitialized = false;
        private static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Builds s_State on the first call. s_StateInitialized is set from SetupFunctionPointers'
        /// result, so a false result leads to a full rebuild on the next call.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 15715212353518195692,
                    ComponentType = ComponentType.ReadWrite<SnakeSegmentCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<SnakeSegmentCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 5412944472995960732,
                    SerializationStrategyIndex = -1
,                    SerializesEnabledBit = 0
                };
                // A zero-sized component type reports size 0 whatever SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Uses the single-component serialization helper to wire the function pointers
                // into s_State.
                s_StateInitialized = ComponentSerializationHelper<SnakeSegmentCD, Snapshot, SnakeSegmentCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]void* changeMaskData, int startOffset)
        {
            // For example, groupIndex unchanged and index changed gives 0 | 2 = 2. If both differ
            // it gives 3, and if neither differs it gives 0 and no field data is written.
            var changeMask = (snapshot.groupIndex != baseline.groupIndex ? 1u : 0) | (snapshot.index != baseline.index ? 2u : 0);
            // Stores the two bits at startOffset in the shared mask buffer for SerializeGenerated
            // to read back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]void* changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // With mask 2, only the index delta is written. groupIndex is always handled before
            // index, matching DeserializeGenerated's read order.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & 1) != 0)
                writer.WritePackedIntDelta(snapshot.groupIndex, baseline.groupIndex, compressionModel);
            if ((changeMask & 2) != 0)
                writer.WritePackedIntDelta(snapshot.index, baseline.index, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]void* changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // groupIndex's bit is set and used before index is compared. The mask is stored only
            // after both possible writes.
            var changeMask = (snapshot.groupIndex != baseline.groupIndex ? 1u : 0);
            if ((changeMask & 1) != 0)
                writer.WritePackedIntDelta(snapshot.groupIndex, baseline.groupIndex, compressionModel);
            changeMask |= (snapshot.index != baseline.index ? 2u : 0);
            if ((changeMask & 2) != 0)
                writer.WritePackedIntDelta(snapshot.index, baseline.index, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, void* changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Where a bit is clear, the field takes the baseline value, so both fields are always
            // assigned. With mask 2, groupIndex is copied from the baseline and index is decoded
            // as a delta against the baseline's index.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & 1) != 0)
                snapshot.groupIndex = reader.ReadPackedIntDelta(baseline.groupIndex, compressionModel);
            else
                snapshot.groupIndex = baseline.groupIndex;
            if ((changeMask & 2) != 0)
                snapshot.index = reader.ReadPackedIntDelta(baseline.index, compressionModel);
            else
                snapshot.index = baseline.index;
        }
        /// <summary>
        /// Forwards to the public CopyFromSnapshot, passing the nint arguments through unchanged.
        /// </summary>
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState deserializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(in deserializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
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
