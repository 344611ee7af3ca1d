/*
 * Converts a component with a single integer field to and from a one-field Snapshot record, and
 * sends it over the network as a delta against a baseline. On the sending side, the field is
 * copied into the Snapshot and compared with the baseline. If it differs, a single change bit is
 * set and a packed delta is written; if not, nothing is written for the value. Deserialize uses
 * that bit to either read the delta or copy the baseline value, and CopyFromSnapshot puts the
 * result back into the component. GetState builds the registration record once and caches it in
 * static fields shared by every instance.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Mathematics;

namespace Vellatix.ECS.Components.Generated
{
    // 1 fields
    [BurstCompile]
    public partial struct ScarabBossChargeStateCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// A single change bit, because the Snapshot has one field; it must match the number of
        /// bits written in CalculateChangeMaskGenerated and SerializeCombinedGenerated.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Receives the return value of SetupFunctionPointers, so a setup that reports false is
        /// attempted again on the next GetState call.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Matches the layout of Snapshot (one int, 4 bytes); this is the space reserved per entity
        /// in each snapshot buffer.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        public struct Snapshot
        {
            // Snapshot fields
            public int internalState;
        }

        /// <summary>
        /// Returns the cached registration record, building it on the first call or after an
        /// earlier setup failed.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // Sizes are read from the component and Snapshot types so they follow layout
                // changes; the send mask covers all client kinds and the owner also receives the
                // component.
                s_State = new GhostComponentSerializer.State { GhostFieldsHash = 16573961985553786854, ComponentType = ComponentType.ReadWrite<ScarabBossChargeStateCD>(), ComponentSize = UnsafeUtility.SizeOf<ScarabBossChargeStateCD>(), SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(), ChangeMaskBits = ChangeMaskBits, PrefabType = GhostPrefabType.All, SendMask = GhostSendType.AllClients|GhostSendType.OnlyInterpolatedClients|GhostSendType.OnlyPredictedClients, SendToOwner = SendToOwnerType.All, VariantHash = 2355749195047841586, SerializationStrategyIndex = -1, SerializesEnabledBit = 0};
                // A component type with no data reports size 0, so no bytes are copied from it.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // SetupFunctionPointers fills the remaining entries of s_State for this component,
                // Snapshot and serializer combination.
                s_StateInitialized = ComponentSerializationHelper<ScarabBossChargeStateCD, ScarabBossChargeStateCDGhostComponentSerializer.Snapshot, ScarabBossChargeStateCDGhostComponentSerializer>
                    .SetupFunctionPointers(ref s_State,  ref state);
            }
            return s_State;
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly] [NoAlias] IntPtr snapshotBefore, [ReadOnly] [NoAlias] IntPtr snapshotAfter)
        {
            // Casts the raw pointers to typed references; only snapshotBefore is read further
            // down, so the interpolation factors have no effect on this field.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<ScarabBossChargeStateCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask must be stored before SerializeGenerated runs, because that method reads
            // its decision back from changeMaskData rather than comparing again.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Compares and writes in one pass and stores the mask afterwards.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline0, [ReadOnly] [NoAlias] IntPtr baseline1, [ReadOnly] [NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Works on a local copy of baseline0 so that prediction never modifies the baseline
            // buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Comparing against the predicted value means a change that the predictor foresaw sets
            // no bit and writes no data.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly] [NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline)
        {
            // The baseline must be the one the sender used, since the decoded delta is applied on
            // top of it.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members forward unchanged to the public inlined methods, so both
        /// call paths run the same code.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
            => CopyToSnapshot(in serializerState, snapshot,  component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
            => CopyFromSnapshot(in serializerState, component,  snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<ScarabBossChargeStateCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in ScarabBossChargeStateCD component)
        {
            // A plain integer copy; the Snapshot field carries the same value with no conversion.
            snapshot.internalState = component.internalState;
        }



        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref ScarabBossChargeStateCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Takes the value from snapshotBefore only, so the field switches to each new value
            // without blending between snapshots.
            component.internalState = snapshotBefore.internalState;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref ScarabBossChargeStateCD component, in ScarabBossChargeStateCD backup)
        {
            // Restores the single field from a backup copy of the component.
            component.internalState = backup.internalState;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated (ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The predictor estimates the field from baseline0 (already in snapshot) together with
            // baseline1 and baseline2.
            snapshot.internalState = predictor.PredictInt(snapshot.internalState, baseline1.internalState, baseline2.internalState);

        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Example: internalState 4 against a baseline of 4 gives mask 0; against a baseline of
            // 3 it gives mask 1.
            uint changeMask = (snapshot.internalState != baseline.internalState) ? 1u : 0;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored at the same startOffset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Same comparison as CalculateChangeMaskGenerated, so the combined path and the
            // two-pass path produce the same bit and the same stream contents.
            uint changeMask = (snapshot.internalState != baseline.internalState) ? 1u : 0;
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
            // Stored after the write so the receiver's mask buffer shows whether a delta follows.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // With the bit set, a delta is read and added to the baseline value; with it clear,
            // nothing is read and the baseline value is kept as is.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                snapshot.internalState = reader.ReadPackedIntDelta(baseline.internalState, compressionModel);
            else
                snapshot.internalState = baseline.internalState;
        }
    }
}
