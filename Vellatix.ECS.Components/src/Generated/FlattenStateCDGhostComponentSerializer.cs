/*
 * Lets the Unity NetCode ghost system replicate FlattenStateCD, a float3 position plus a
 * three-field tick duration. CopyToSnapshot flattens the component into a fixed Snapshot of six
 * 4-byte fields. Serialize, SerializeCombined and SerializeWithPredictedBaseline delta-encode that
 * snapshot against a baseline, guarded by a 4-bit change mask. Deserialize reads the fields back
 * in the same order and bit assignment, and CopyFromSnapshot rebuilds the component. GetState
 * builds a registration State once, caches it in static fields, and wires these methods up as
 * function pointers.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using UnityEngine.Scripting;
using PlayerState;

// Component: PlayerState.FlattenStateCD
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct FlattenStateCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Bit 0 covers all three position axes together, and bits 1, 2 and 3 cover startTick,
        /// targetTicks and stopTick. Changing this count means changing every mask test below and
        /// the writer and reader order in step.
        /// </summary>
        private const int ChangeMaskBits = 4;
        /// <summary>
        /// Set only when SetupFunctionPointers reports success. A failed setup leaves it false, so
        /// the next GetState call builds the State again.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State = default;
        public int ChangeMaskSizeInBits { get => ChangeMaskBits; }
        /// <summary>
        /// All six fields are 4 bytes with no padding between them, so this comes to 24 bytes per
        /// snapshot.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        public bool HasGhostFields { get => true; }
        /// <summary>
        /// Flat, wire-ready copy of the component. Vector and NetworkTick members are split into
        /// plain floats and uints so that each can be compared and delta-packed on its own.
        /// </summary>
        public struct Snapshot
        {
            public float positionToPlaceAt_x;
            public float positionToPlaceAt_y;
            public float positionToPlaceAt_z;
            /// <summary>
            /// Holds NetworkTick.SerializedData as a raw uint rather than the tick struct.
            /// </summary>
            public uint placeDuration_startTick;
            public uint placeDuration_targetTicks;
            public uint placeDuration_stopTick;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component)
        {
            // Reinterprets the raw pointers as typed refs so that the private typed method can do
            // the field copy.
            CopyToSnapshotGenerated(serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<FlattenStateCD>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            // Both snapshots are cast and passed on, but the typed method reads only
            // snapshotBefore.
            CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<FlattenStateCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask must be written into changeMaskData first, because SerializeGenerated reads
            // it back from there to decide which fields to emit.
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A local copy of baseline0, so the prediction overwrites this copy and not the
            // caller's buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // Only the three tick fields are predicted from baseline0, baseline1 and baseline2.
            // The position floats in predictedBaseline keep baseline0's values.
            PredictDeltaGenerated(ref predictedBaseline, GhostComponentSerializer.TypeCast<Snapshot>(baseline1), GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The mask and the deltas are then computed against the predicted baseline. A receiver
            // must rebuild the same prediction to decode them.
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
        {
            // Interface entry point. It forwards to the public inlined method, which does the
            // pointer casts.
            CopyToSnapshot(serializerState, snapshot, component);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in FlattenStateCD component)
        {
            // Each float3 axis gets its own snapshot field so that it can be compared and written
            // as its own delta.
            snapshot.positionToPlaceAt_x = component.positionToPlaceAt.x;
            snapshot.positionToPlaceAt_y = component.positionToPlaceAt.y;
            snapshot.positionToPlaceAt_z = component.positionToPlaceAt.z;
            // Stores the tick's raw SerializedData. CopyFromSnapshotGenerated rebuilds the
            // NetworkTick from this same value.
            snapshot.placeDuration_startTick = component.placeDuration.startTick.SerializedData;
            snapshot.placeDuration_targetTicks = component.placeDuration.targetTicks;
            snapshot.placeDuration_stopTick = component.placeDuration.stopTick.SerializedData;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref FlattenStateCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // The component takes snapshotBefore's values exactly. The interpolation factors and
            // snapshotAfter are not used, so the component switches from one snapshot's values to
            // the next with no blending in between.
            component.positionToPlaceAt = new float3(snapshotBefore.positionToPlaceAt_x, snapshotBefore.positionToPlaceAt_y, snapshotBefore.positionToPlaceAt_z);
            // Rebuilds the NetworkTick through its SerializedData initializer, the reverse of
            // CopyToSnapshotGenerated.
            component.placeDuration.startTick = new NetworkTick { SerializedData = snapshotBefore.placeDuration_startTick };
            component.placeDuration.targetTicks = snapshotBefore.placeDuration_targetTicks;
            component.placeDuration.stopTick = new NetworkTick { SerializedData = snapshotBefore.placeDuration_stopTick };
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref FlattenStateCD component, in FlattenStateCD backup)
        {
            // Copies every replicated field from the backup one by one, so the component matches
            // the backup on all six values.
            component.positionToPlaceAt.x = backup.positionToPlaceAt.x;
            component.positionToPlaceAt.y = backup.positionToPlaceAt.y;
            component.positionToPlaceAt.z = backup.positionToPlaceAt.z;
            component.placeDuration.startTick = backup.placeDuration.startTick;
            component.placeDuration.targetTicks = backup.placeDuration.targetTicks;
            component.placeDuration.stopTick = backup.placeDuration.stopTick;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Each tick field is cast to int for PredictInt and back to uint, so tick values above
            // int.MaxValue go through the prediction as negative ints before being cast back.
            snapshot.placeDuration_startTick = (uint)predictor.PredictInt((int)snapshot.placeDuration_startTick, (int)baseline1.placeDuration_startTick, (int)baseline2.placeDuration_startTick);
            snapshot.placeDuration_targetTicks = (uint)predictor.PredictInt((int)snapshot.placeDuration_targetTicks, (int)baseline1.placeDuration_targetTicks, (int)baseline2.placeDuration_targetTicks);
            snapshot.placeDuration_stopTick = (uint)predictor.PredictInt((int)snapshot.placeDuration_stopTick, (int)baseline1.placeDuration_stopTick, (int)baseline2.placeDuration_stopTick);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            // An axis that differs sets bit 0, so the three axes share one bit. Example: only y
            // and targetTicks changed gives 1 | 4 = 5 (binary 0101). Floats are compared with !=,
            // so a NaN in either value always counts as changed.
            uint changeMask = (uint)((snapshot.positionToPlaceAt_x != baseline.positionToPlaceAt_x) ? 1 : 0) | (uint)((snapshot.positionToPlaceAt_y != baseline.positionToPlaceAt_y) ? 1 : 0) | (uint)((snapshot.positionToPlaceAt_z != baseline.positionToPlaceAt_z) ? 1 : 0) | (uint)((snapshot.placeDuration_startTick != baseline.placeDuration_startTick) ? 2 : 0) | (uint)((snapshot.placeDuration_targetTicks != baseline.placeDuration_targetTicks) ? 4 : 0) | (uint)((snapshot.placeDuration_stopTick != baseline.placeDuration_stopTick) ? 8 : 0);
            // Stores the 4 bits at startOffset in the shared mask buffer. The same offset must be
            // used when Deserialize reads them back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bits that CalculateChangeMaskGenerated just stored, rather than
            // comparing the snapshots again.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Bit 0 guards x, y and z alike. With mask 5 from the example, all three axes are
            // written even though only y differed, and x and z are sent as zero-difference deltas.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_x, baseline.positionToPlaceAt_x, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_y, baseline.positionToPlaceAt_y, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_z, baseline.positionToPlaceAt_z, compressionModel);
            // The write order x, y, z, startTick, targetTicks, stopTick must match
            // DeserializeGenerated's read order exactly, or every later field is read wrong.
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_startTick, baseline.placeDuration_startTick, compressionModel);
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_targetTicks, baseline.placeDuration_targetTicks, compressionModel);
            if ((changeMask & (1 << 3)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_stopTick, baseline.placeDuration_stopTick, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Builds the position bit first and writes the floats before the tick fields have been
            // compared. The mask is stored only at the end, in a single pass with no separate mask
            // step.
            uint changeMask = (uint)((snapshot.positionToPlaceAt_x != baseline.positionToPlaceAt_x) ? 1 : 0) | (uint)((snapshot.positionToPlaceAt_y != baseline.positionToPlaceAt_y) ? 1 : 0) | (uint)((snapshot.positionToPlaceAt_z != baseline.positionToPlaceAt_z) ? 1 : 0);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_x, baseline.positionToPlaceAt_x, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_y, baseline.positionToPlaceAt_y, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_z, baseline.positionToPlaceAt_z, compressionModel);
            // Each tick bit is ORed in just before its own test, so the running mask stays
            // consistent with the fields already written.
            changeMask |= (snapshot.placeDuration_startTick != baseline.placeDuration_startTick) ? (1u << 1) : 0;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_startTick, baseline.placeDuration_startTick, compressionModel);
            changeMask |= (snapshot.placeDuration_targetTicks != baseline.placeDuration_targetTicks) ? (1u << 2) : 0;
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_targetTicks, baseline.placeDuration_targetTicks, compressionModel);
            changeMask |= (snapshot.placeDuration_stopTick != baseline.placeDuration_stopTick) ? (1u << 3) : 0;
            if ((changeMask & (1 << 3)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_stopTick, baseline.placeDuration_stopTick, compressionModel);
            // The mask is stored after all writes. A reader still gets the same bits and the same
            // field order that SerializeGenerated would give.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The reader's mask must hold the same bits at the same startOffset that the writer
            // stored.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // An unset bit means the field was not sent, so the baseline value is copied. The
            // decoded snapshot then always holds a full value for every field.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.positionToPlaceAt_x = reader.ReadPackedFloatDelta(baseline.positionToPlaceAt_x, compressionModel);
            else
                snapshot.positionToPlaceAt_x = baseline.positionToPlaceAt_x;
            // The y and z axes are read under bit 0 as well, because the writer sends all three
            // axes whenever any of them changed.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.positionToPlaceAt_y = reader.ReadPackedFloatDelta(baseline.positionToPlaceAt_y, compressionModel);
            else
                snapshot.positionToPlaceAt_y = baseline.positionToPlaceAt_y;
            if ((changeMask & (1 << 0)) != 0)
                snapshot.positionToPlaceAt_z = reader.ReadPackedFloatDelta(baseline.positionToPlaceAt_z, compressionModel);
            else
                snapshot.positionToPlaceAt_z = baseline.positionToPlaceAt_z;
            // Tick fields are decoded as packed uint deltas against the baseline, matching the
            // WritePackedUIntDelta calls.
            if ((changeMask & (1 << 1)) != 0)
                snapshot.placeDuration_startTick = reader.ReadPackedUIntDelta(baseline.placeDuration_startTick, compressionModel);
            else
                snapshot.placeDuration_startTick = baseline.placeDuration_startTick;
            if ((changeMask & (1 << 2)) != 0)
                snapshot.placeDuration_targetTicks = reader.ReadPackedUIntDelta(baseline.placeDuration_targetTicks, compressionModel);
            else
                snapshot.placeDuration_targetTicks = baseline.placeDuration_targetTicks;
            if ((changeMask & (1 << 3)) != 0)
                snapshot.placeDuration_stopTick = reader.ReadPackedUIntDelta(baseline.placeDuration_stopTick, compressionModel);
            else
                snapshot.placeDuration_stopTick = baseline.placeDuration_stopTick;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Interface forwarder, like the other explicit implementations below.
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
        }

        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            // Returns the cached State after the first successful setup, so the later steps run
            // only until setup succeeds.
            if (s_StateInitialized)
                return s_State;

            // Describes the component to NetCode: its sizes, mask width, hashes, send targets and
            // prefab types. The hash values are taken as they stand.
            s_State = new GhostComponentSerializer.State
            {
                ComponentType = ComponentType.ReadWrite<FlattenStateCD>(),
                ComponentSize = UnsafeUtility.SizeOf<FlattenStateCD>(),
                SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                ChangeMaskBits = ChangeMaskBits,
                GhostFieldsHash = 5032326342240550756,
                PrefabType = GhostPrefabType.All,
                SendMask = GhostSendType.AllClients,
                SendToOwner = SendToOwnerType.All,
                SerializesEnabledBit = 0,
                VariantHash = 5351481367168434148,
                SerializationStrategyIndex = -1,
            };

            // A zero-sized component type gets ComponentSize 0 even though SizeOf returned a value
            // above.
            if (s_State.ComponentType.IsZeroSized)
            {
                s_State.ComponentSize = 0;
            }

            // Registers this struct's methods as function pointers in s_State. Its success result
            // alone marks the cache as filled.
            s_StateInitialized = ComponentSerializationHelper<FlattenStateCD, Snapshot, FlattenStateCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);

            // On a failed setup this still returns the State just built, but the next call
            // rebuilds it.
            return s_State;
        }
    }
}
