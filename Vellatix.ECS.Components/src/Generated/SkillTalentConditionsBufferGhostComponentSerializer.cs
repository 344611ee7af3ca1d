/*
 * Copies a SkillTalentConditionsBuffer element into a flat four-field Snapshot and back, and
 * delta-encodes that Snapshot against a baseline for Unity NetCode ghost replication.
 * CopyToSnapshot fills the Snapshot from the component. Serialize or SerializeCombined compare it
 * with a baseline, store one change-mask bit per field, and write packed deltas only for fields
 * whose bit is set. Deserialize reads the same mask and rebuilds the Snapshot from the baseline
 * plus those deltas, and CopyFromSnapshot writes it back into the component. GetState builds the
 * static registration state that all instances share.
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
	public unsafe partial struct SkillTalentConditionsBufferGhostComponentSerializer: IGhostSerializer
	{
        /// <summary>
        /// One bit per Snapshot field: 1 is conditionID, 2 is duration, 4 is value and 8 is
        /// valueMultiplier. Changing the field set means keeping this count, the mask computation
        /// and every bit test in step.
        /// </summary>
        private const int ChangeMaskBits = 4;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Flattened copy of conditionData. conditionID is stored as its int value so it can go
        /// through the integer delta packer.
        /// </summary>
        public struct Snapshot
        {
            public int conditionData_conditionID;
            public float conditionData_duration;
            public int conditionData_value;
            public float conditionData_valueMultiplier;
        }
        /// <summary>
        /// Treats the raw pointers at offset 0 as typed references, so the caller must pass memory
        /// laid out as a Snapshot and as a SkillTalentConditionsBuffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]void* snapshot, [NoAlias, ReadOnly] void* component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot,0), in GhostComponentSerializer.TypeCast<SkillTalentConditionsBuffer>(component,0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in SkillTalentConditionsBuffer component)
        {
            // The int cast here and the ConditionID cast in CopyFromSnapshotGenerated must stay
            // paired so the value round-trips.
            snapshot.conditionData_conditionID = (int) component.conditionData.conditionID;
            snapshot.conditionData_duration = component.conditionData.duration;
            snapshot.conditionData_value = component.conditionData.value;
            snapshot.conditionData_valueMultiplier = component.conditionData.valueMultiplier;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<SkillTalentConditionsBuffer>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        /// <summary>
        /// Two passes: the mask is computed and stored at changeMaskData/startOffset first, and
        /// SerializeGenerated then reads that stored mask back. Reversing the two calls would write
        /// fields chosen by whatever mask was there before.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), (void*)changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), (void*)changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Single-pass alternative to Serialize. It writes the same fields in the same order with
        /// the same encoding and stores the same mask, so its output matches Serialize for equal
        /// inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), (void*)changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // This is a value copy of baseline0, not a ref, so prediction edits only this local
            // and leaves the stored baseline untouched.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            // Only the two int fields are predicted. duration and valueMultiplier keep baseline0's
            // values.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // Mask and deltas are both taken against the predicted values, so a field that matches
            // its prediction costs only its clear mask bit.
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
        /// Reads snapshotBefore only. snapshotAfter and both interpolation factors are ignored, so
        /// the component takes the older snapshot's values with no blending between the two
        /// snapshots.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref SkillTalentConditionsBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.conditionData.conditionID = (ConditionID) snapshotBefore.conditionData_conditionID;
            component.conditionData.duration = snapshotBefore.conditionData_duration;
            component.conditionData.value = snapshotBefore.conditionData_value;
            component.conditionData.valueMultiplier = snapshotBefore.conditionData_valueMultiplier;
        }
        /// <summary>
        /// Overwrites all four conditionData members of the live component with those of the
        /// backup, one field at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref SkillTalentConditionsBuffer component, in SkillTalentConditionsBuffer backup)
        {
            component.conditionData.conditionID = backup.conditionData.conditionID;
            component.conditionData.duration = backup.conditionData.duration;
            component.conditionData.value = backup.conditionData.value;
            component.conditionData.valueMultiplier = backup.conditionData.valueMultiplier;
        }
        /// <summary>
        /// Replaces conditionID and value in the working snapshot with predictor.PredictInt's
        /// result from its current value (baseline0's), baseline1 and baseline2. The float fields
        /// are left as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.conditionData_conditionID = predictor.PredictInt(snapshot.conditionData_conditionID,baseline1.conditionData_conditionID,baseline2.conditionData_conditionID);
            snapshot.conditionData_value = predictor.PredictInt(snapshot.conditionData_value,baseline1.conditionData_value,baseline2.conditionData_value);
        }
        /// <summary>
        /// Static, so the state built by GetState is shared by all instances of this serializer.
        /// </summary>
        private static bool s_StateInitialized = false;
        private static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Fills s_State on the first call only. s_StateInitialized takes the result of
        /// SetupFunctionPointers, so if setup reports false, the whole state is rebuilt on the next
        /// call.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 4321598702592082872,
                    ComponentType = ComponentType.ReadWrite<SkillTalentConditionsBuffer>(),
                    ComponentSize = UnsafeUtility.SizeOf<SkillTalentConditionsBuffer>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 14420477230516760498,
                    SerializationStrategyIndex = -1
,                    SerializesEnabledBit = 0
                };
                // A zero-sized component type reports size 0 whatever SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Wires the function pointers through the buffer serialization helper, not the
                // single-component helper used for plain components.
                s_StateInitialized = BufferSerializationHelper<SkillTalentConditionsBuffer, Snapshot, SkillTalentConditionsBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]void* changeMaskData, int startOffset)
        {
            // Each field compared with != adds its bit. For example, if only duration and
            // valueMultiplier differ, the mask is 2 | 8 = 10 (binary 1010). The float comparison
            // is exact, so any change, however small, sets the bit.
            var changeMask = (snapshot.conditionData_conditionID != baseline.conditionData_conditionID ? 1u : 0) | (snapshot.conditionData_duration != baseline.conditionData_duration ? 2u : 0) | (snapshot.conditionData_value != baseline.conditionData_value ? 4u : 0) | (snapshot.conditionData_valueMultiplier != baseline.conditionData_valueMultiplier ? 8u : 0);
            // Stores the low ChangeMaskBits bits at startOffset in the shared mask buffer, where
            // SerializeGenerated reads them back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]void* changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // With mask 10, only the duration and valueMultiplier deltas are written. Fields are
            // always visited in bit order 1, 2, 4, 8, the same order DeserializeGenerated reads
            // them.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & 1) != 0)
                writer.WritePackedIntDelta(snapshot.conditionData_conditionID, baseline.conditionData_conditionID, compressionModel);
            if ((changeMask & 2) != 0)
                writer.WritePackedFloatDelta(snapshot.conditionData_duration, baseline.conditionData_duration, compressionModel);
            if ((changeMask & 4) != 0)
                writer.WritePackedIntDelta(snapshot.conditionData_value, baseline.conditionData_value, compressionModel);
            if ((changeMask & 8) != 0)
                writer.WritePackedFloatDelta(snapshot.conditionData_valueMultiplier, baseline.conditionData_valueMultiplier, compressionModel);
        }
        /// <summary>
        /// Each field's bit is ORed in just before its own test, so every test sees the bit a full
        /// mask would hold. The finished mask is stored only after all writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]void* changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            var changeMask = (snapshot.conditionData_conditionID != baseline.conditionData_conditionID ? 1u : 0);
            if ((changeMask & 1) != 0)
                writer.WritePackedIntDelta(snapshot.conditionData_conditionID, baseline.conditionData_conditionID, compressionModel);
            changeMask |= (snapshot.conditionData_duration != baseline.conditionData_duration ? 2u : 0);
            if ((changeMask & 2) != 0)
                writer.WritePackedFloatDelta(snapshot.conditionData_duration, baseline.conditionData_duration, compressionModel);
            changeMask |= (snapshot.conditionData_value != baseline.conditionData_value ? 4u : 0);
            if ((changeMask & 4) != 0)
                writer.WritePackedIntDelta(snapshot.conditionData_value, baseline.conditionData_value, compressionModel);
            changeMask |= (snapshot.conditionData_valueMultiplier != baseline.conditionData_valueMultiplier ? 8u : 0);
            if ((changeMask & 8) != 0)
                writer.WritePackedFloatDelta(snapshot.conditionData_valueMultiplier, baseline.conditionData_valueMultiplier, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        /// <summary>
        /// Mirrors SerializeGenerated. Where a bit is set it decodes a delta against the baseline,
        /// and where it is clear it copies the baseline value, so every Snapshot field is assigned.
        /// With mask 10 it reads two float deltas and copies conditionID and value from the
        /// baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, void* changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & 1) != 0)
                snapshot.conditionData_conditionID = reader.ReadPackedIntDelta(baseline.conditionData_conditionID, compressionModel);
            else
                snapshot.conditionData_conditionID = baseline.conditionData_conditionID;
            if ((changeMask & 2) != 0)
                snapshot.conditionData_duration = reader.ReadPackedFloatDelta(baseline.conditionData_duration, compressionModel);
            else
                snapshot.conditionData_duration = baseline.conditionData_duration;
            if ((changeMask & 4) != 0)
                snapshot.conditionData_value = reader.ReadPackedIntDelta(baseline.conditionData_value, compressionModel);
            else
                snapshot.conditionData_value = baseline.conditionData_value;
            if ((changeMask & 8) != 0)
                snapshot.conditionData_valueMultiplier = reader.ReadPackedFloatDelta(baseline.conditionData_valueMultiplier, compressionModel);
            else
                snapshot.conditionData_valueMultiplier = baseline.conditionData_valueMultiplier;
        }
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
