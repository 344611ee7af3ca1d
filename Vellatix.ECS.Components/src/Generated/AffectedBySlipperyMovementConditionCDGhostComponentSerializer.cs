/*
 * Copies the previousVelocity float3 of AffectedBySlipperyMovementConditionCD into a three-float
 * Snapshot and delta-encodes that snapshot against a baseline for Unity NetCode ghost replication.
 * On the sending side CopyToSnapshot fills the Snapshot. Serialize or SerializeCombined then
 * compares it with a baseline, records one change bit, and writes the three floats only when that
 * bit is set. Deserialize mirrors that bit test on the receiving side, and CopyFromSnapshot writes
 * the decoded values back into the component. The public IntPtr methods only view raw pointers as
 * typed structs and forward to private typed methods. GetState builds a State description in
 * static fields and registers it through ComponentSerializationHelper.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.NetCode;
using Unity.Transforms;
using Unity.Mathematics;
using Vellatix.ECS.Components;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct AffectedBySlipperyMovementConditionCDGhostComponentSerializer : IGhostSerializer
    {
        
        /// <summary>
        /// Wire-side layout of the component, with the float3 flattened into x, y and z floats; its
        /// size from UnsafeUtility.SizeOf becomes both SizeInSnapshot and the SnapshotSize in
        /// GetState.
        /// </summary>
        public struct Snapshot
        {
            public float previousVelocity_x;
            public float previousVelocity_y;
            public float previousVelocity_z;
        }
        /// <summary>
        /// All three velocity components share this single change bit, so the mask for this
        /// component is one bit wide at startOffset.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        
        /// <summary>
        /// Both statics are shared by every instance of the struct; s_State is only rebuilt while
        /// s_StateInitialized is still false.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;


        public bool HasGhostFields => true;
        /// <summary>
        /// Reports the byte size of Snapshot, which the caller presumably uses to size each
        /// snapshot slot for this component.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // GhostComponentSerializer.TypeCast views the raw pointers as a Snapshot and a
            // component, so the memory behind each pointer must have that type's layout.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<AffectedBySlipperyMovementConditionCD>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in AffectedBySlipperyMovementConditionCD component)
        {
            // The copy is a plain field-by-field split of the float3, with no quantization, so the
            // snapshot holds the exact float values.
            snapshot.previousVelocity_x = component.previousVelocity.x;
            snapshot.previousVelocity_y = component.previousVelocity.y;
            snapshot.previousVelocity_z = component.previousVelocity.z;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref AffectedBySlipperyMovementConditionCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read and both interpolation factors are ignored, so the
            // component snaps to the earlier snapshot's velocity instead of blending toward
            // snapshotAfter.
            component.previousVelocity = new float3(snapshotBefore.previousVelocity_x, snapshotBefore.previousVelocity_y, snapshotBefore.previousVelocity_z);
        }
        
        /// <summary>
        /// Restores all three components from the backup copy, overwriting whatever the component
        /// held before.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref AffectedBySlipperyMovementConditionCD component, in AffectedBySlipperyMovementConditionCD backup)
        {
            component.previousVelocity.x = backup.previousVelocity.x;
            component.previousVelocity.y = backup.previousVelocity.y;
            component.previousVelocity.z = backup.previousVelocity.z;
        }
        /// <summary>
        /// The body is empty, so the predicted baseline stays an unchanged copy of baseline0 and no
        /// predictor state is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        /// <summary>
        /// Writes one bit at startOffset in changeMaskData that is 1 when any velocity component
        /// differs from the baseline, using exact float equality.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated([NoAlias][ReadOnly] in Snapshot snapshot, [NoAlias][ReadOnly] in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Each comparison yields 0 or 1 and the results are ORed together. For example, x
            // equal, y changed and z equal gives 0 | 1 | 0 = 1.
            uint changeMask = snapshot.previousVelocity_x == baseline.previousVelocity_x ? 0u : 1u;
            changeMask |= snapshot.previousVelocity_y == baseline.previousVelocity_y ? 0u : 1u;
            changeMask |= snapshot.previousVelocity_z == baseline.previousVelocity_z ? 0u : 1u;
            // Stores exactly one bit at startOffset + 0; SerializeGenerated and
            // DeserializeGenerated read that same single bit back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        /// <summary>
        /// Reads the change bit that CalculateChangeMaskGenerated already stored, so the mask must
        /// be written before this runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated([NoAlias][ReadOnly] in Snapshot snapshot, [NoAlias][ReadOnly] in Snapshot baseline, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Only bit 0 exists in this one-bit mask, so every test below checks the same bit.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            // When the bit is set all three floats are written as deltas against the baseline.
            // When it is clear nothing is written for this component, so the receiver must find
            // the same bit to stay aligned with the stream.
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.previousVelocity_x, baseline.previousVelocity_x, compressionModel);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.previousVelocity_y, baseline.previousVelocity_y, compressionModel);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.previousVelocity_z, baseline.previousVelocity_z, compressionModel);
        }

        /// <summary>
        /// Does the mask calculation and the write in one pass, computing the bit locally and
        /// storing it into changeMaskData only after the fields are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated([NoAlias][ReadOnly] in Snapshot snapshot, [NoAlias][ReadOnly] in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Uses the same any-component-differs rule as CalculateChangeMaskGenerated, so both
            // serialize paths produce identical bits for identical inputs.
            uint changeMask = snapshot.previousVelocity_x == baseline.previousVelocity_x ? 0u : 1u;
            changeMask |= snapshot.previousVelocity_y == baseline.previousVelocity_y ? 0u : 1u;
            changeMask |= snapshot.previousVelocity_z == baseline.previousVelocity_z ? 0u : 1u;
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.previousVelocity_x, baseline.previousVelocity_x, compressionModel);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.previousVelocity_y, baseline.previousVelocity_y, compressionModel);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.previousVelocity_z, baseline.previousVelocity_z, compressionModel);
            // The mask is stored after the writes, so the bit is in changeMaskData only once this
            // method returns.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        /// <summary>
        /// Rebuilds a full Snapshot from the stream. Each component is either read as a delta
        /// against the baseline or copied from it, depending on the single change bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The bit was set by the sender's serialize path at the same startOffset, so the
            // changeMaskData here must already hold it.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            // Reads happen in x, y, z order, matching the write order in SerializeGenerated.
            // Changing either order would shift every value that follows in the stream.
            if ((changeMask & (1u << 0)) != 0)
                snapshot.previousVelocity_x = reader.ReadPackedFloatDelta(baseline.previousVelocity_x, compressionModel);
            else
                snapshot.previousVelocity_x = baseline.previousVelocity_x;
            if ((changeMask & (1u << 0)) != 0)
                snapshot.previousVelocity_y = reader.ReadPackedFloatDelta(baseline.previousVelocity_y, compressionModel);
            else
                snapshot.previousVelocity_y = baseline.previousVelocity_y;
            if ((changeMask & (1u << 0)) != 0)
                snapshot.previousVelocity_z = reader.ReadPackedFloatDelta(baseline.previousVelocity_z, compressionModel);
            else
                snapshot.previousVelocity_z = baseline.previousVelocity_z;
        }
        /// <summary>
        /// Lazily fills s_State with the registration data for this component and its Snapshot,
        /// then returns a copy of it.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            // s_StateInitialized takes the result of SetupFunctionPointers, so if setup reports
            // false, the State is rebuilt on the next call.
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770,
                    ComponentType = ComponentType.ReadWrite<AffectedBySlipperyMovementConditionCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<AffectedBySlipperyMovementConditionCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 12232487728859413436,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 1
                };
                // A zero-sized component type reports ComponentSize 0 even though
                // UnsafeUtility.SizeOf gave a value above.
                if (s_State.ComponentType.IsZeroSized)
                {
                    s_State.ComponentSize = 0;
                }
                // Registers function pointers for this serializer against the component and
                // Snapshot types, using the SystemState passed in.
                s_StateInitialized = ComponentSerializationHelper<AffectedBySlipperyMovementConditionCD,Snapshot, AffectedBySlipperyMovementConditionCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Public entry that views the pointers as typed structs; both snapshot pointers are passed
        /// even though the typed method reads only snapshotBefore.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<AffectedBySlipperyMovementConditionCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        /// <summary>
        /// Writes the change bit first and then the fields, because SerializeGenerated reads the
        /// bit back from changeMaskData.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Single-call variant that works out the change bit itself and stores it after writing the
        /// fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Builds a predicted baseline from baseline0, baseline1 and baseline2 and then serializes
        /// against it exactly like Serialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local, so the prediction step edits the local and never the
            // caller's baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Decodes into the snapshot pointer using the baseline pointer; the two must point at
        /// different memory, as the NoAlias attributes declare.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit IGhostSerializer members forward to the public methods of the same name
        /// with identical arguments.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
            => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
            => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
