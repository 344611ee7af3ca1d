/*
 * Converts a component with three integer-like fields to and from a compact Snapshot record, and
 * sends that record over the network as deltas against a baseline. On the sending side, the
 * component is copied into a Snapshot, with the boolean stored as 1 or 0. The Snapshot is then
 * compared with a baseline, one change bit is recorded per field, and only the changed fields are
 * written as packed deltas. On the receiving side, Deserialize reads the same change bits to
 * rebuild a Snapshot from the baseline, and CopyFromSnapshot writes the values back into the
 * component. GetState builds the registration record once and caches it in static fields shared by
 * every instance. All methods rely on one bit order: bit 0 is currentSyncedPhase, bit 1 is
 * internalState and bit 2 is isInvulnerable.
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
    // 3 fields
    [BurstCompile]
    public partial struct PhaseTransitionStateCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// One change-mask bit per Snapshot field; it must equal the number of fields tested in
        /// CalculateChangeMaskGenerated and read back in DeserializeGenerated, or the bit ranges of
        /// neighbouring components in the shared mask buffer would overlap.
        /// </summary>
        private const int ChangeMaskBits = 3;
        /// <summary>
        /// Set from the result of SetupFunctionPointers, so if setup reports false the whole record
        /// is rebuilt on the next GetState call.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Taken from the Snapshot layout (two ints and a uint, 12 bytes), so adding a field to
        /// Snapshot changes the space reserved per entity.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        public struct Snapshot
        {
            // Snapshot fields
            public int currentSyncedPhase;
            public int internalState;
            /// <summary>
            /// The boolean is held as a uint (1 or 0) so it can be compared, delta-packed and
            /// predicted with the same integer routines as the other two fields.
            /// </summary>
            public uint isInvulnerable;
        }

        /// <summary>
        /// Returns the cached registration record; only the first call, or a call after a failed
        /// setup, pays the cost of building it.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // Component and snapshot sizes are read from the types themselves, so they follow
                // layout changes; the send mask covers all client kinds and the component also
                // goes to the owner.
                s_State = new GhostComponentSerializer.State { GhostFieldsHash = 17627838338810177770, ComponentType = ComponentType.ReadWrite<PhaseTransitionStateCD>(), ComponentSize = UnsafeUtility.SizeOf<PhaseTransitionStateCD>(), SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(), ChangeMaskBits = ChangeMaskBits, PrefabType = GhostPrefabType.All, SendMask = GhostSendType.AllClients|GhostSendType.OnlyInterpolatedClients|GhostSendType.OnlyPredictedClients, SendToOwner = SendToOwnerType.All, VariantHash = 11380539972314453404, SerializationStrategyIndex = -1, SerializesEnabledBit = 0};
                // A tag-like component with no data reports size 0, so nothing is copied from
                // entity memory for it.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                s_StateInitialized = ComponentSerializationHelper<PhaseTransitionStateCD, PhaseTransitionStateCDGhostComponentSerializer.Snapshot, PhaseTransitionStateCDGhostComponentSerializer>
                    .SetupFunctionPointers(ref s_State,  ref state);
            }
            return s_State;
        }


        /// <summary>
        /// Casts the raw pointers to typed references; the interpolation factors and snapshotAfter
        /// are passed through but not read by CopyFromSnapshotGenerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly] [NoAlias] IntPtr snapshotBefore, [ReadOnly] [NoAlias] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<PhaseTransitionStateCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The order matters: CalculateChangeMaskGenerated writes the mask into changeMaskData,
            // and SerializeGenerated then reads it back from the same offset to decide which
            // fields to write.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the mask and writes the changed values in a single pass instead of two.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline0, [ReadOnly] [NoAlias] IntPtr baseline1, [ReadOnly] [NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Takes a local copy of baseline0, so the predicted values overwrite the copy and not
            // the baseline buffer itself.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The mask and deltas are measured against the predicted values, so a field that moved
            // exactly as predicted sets no bit and costs nothing in the stream.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly] [NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline)
        {
            // The baseline used here must be the same one the sender used, since every delta is
            // added back onto it.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members only forward to the public inlined methods of the same
        /// name, so both call paths share one implementation.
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
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<PhaseTransitionStateCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in PhaseTransitionStateCD component)
        {
            snapshot.currentSyncedPhase = component.currentSyncedPhase;
            snapshot.internalState = component.internalState;
            // Any true becomes 1u and false becomes 0u; CopyFromSnapshotGenerated reverses this by
            // treating any non-zero value as true.
            snapshot.isInvulnerable = component.isInvulnerable ? 1u : 0u;
        }



        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PhaseTransitionStateCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Values are taken from snapshotBefore only, so these fields jump from one value to
            // the next with no blending between the two snapshots.
            component.currentSyncedPhase = snapshotBefore.currentSyncedPhase;
            component.internalState = snapshotBefore.internalState;
            component.isInvulnerable = snapshotBefore.isInvulnerable != 0u;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref PhaseTransitionStateCD component, in PhaseTransitionStateCD backup)
        {
            // Copies every field from the backup back into the component; a new field would need
            // its own line here as well.
            component.currentSyncedPhase = backup.currentSyncedPhase;
            component.internalState = backup.internalState;
            component.isInvulnerable = backup.isInvulnerable;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated (ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Each field is replaced by the predictor's estimate from the three baselines, field
            // by field and in the same order as the mask bits.
            snapshot.currentSyncedPhase = predictor.PredictInt(snapshot.currentSyncedPhase, baseline1.currentSyncedPhase, baseline2.currentSyncedPhase);
            snapshot.internalState = predictor.PredictInt(snapshot.internalState, baseline1.internalState, baseline2.internalState);
            // The boolean goes through int for PredictInt and is cast back to uint, so the
            // prediction result is stored as a raw uint rather than re-normalised to 1 or 0.
            snapshot.isInvulnerable = (uint)predictor.PredictInt((int)snapshot.isInvulnerable, (int)baseline1.isInvulnerable, (int)baseline2.isInvulnerable);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Example: if currentSyncedPhase goes from 2 to 3 and nothing else changes, the mask
            // is 1; if isInvulnerable also flips from 0 to 1, the mask becomes 1 | 4 = 5.
            uint changeMask = (snapshot.currentSyncedPhase != baseline.currentSyncedPhase) ? 1u : 0;
            changeMask |= snapshot.internalState != baseline.internalState ? 2u : 0u;
            changeMask |= snapshot.isInvulnerable != baseline.isInvulnerable ? 4u : 0u;
            // Stores exactly ChangeMaskBits bits at startOffset in the mask buffer that is shared
            // by all components of the entity.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bits that CalculateChangeMaskGenerated just stored at the same
            // offset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.currentSyncedPhase, baseline.currentSyncedPhase, compressionModel);
            if ((changeMask & (1u << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
            if ((changeMask & (1u << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.isInvulnerable, baseline.isInvulnerable, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Builds the mask while writing, testing each field in bit order 0, 1, 2, so the
            // stream layout matches what SerializeGenerated produces and DeserializeGenerated can
            // read both.
            uint changeMask = (snapshot.currentSyncedPhase != baseline.currentSyncedPhase) ? 1u : 0;
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.currentSyncedPhase, baseline.currentSyncedPhase, compressionModel);
            changeMask |= snapshot.internalState != baseline.internalState ? 2u : 0u;
            if ((changeMask & (1u << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
            changeMask |= snapshot.isInvulnerable != baseline.isInvulnerable ? 4u : 0u;
            if ((changeMask & (1u << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.isInvulnerable, baseline.isInvulnerable, compressionModel);
            // The mask is stored only after all values have been written, and it holds the same
            // bits the two-pass path would have produced.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Example: with mask 5, a phase delta and then an isInvulnerable delta are read, and
            // internalState is copied straight from the baseline; the reads must keep bit order
            // because the values sit in the stream in that order.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                snapshot.currentSyncedPhase = reader.ReadPackedIntDelta(baseline.currentSyncedPhase, compressionModel);
            else
                snapshot.currentSyncedPhase = baseline.currentSyncedPhase;
            if ((changeMask & (1u << 1)) != 0)
                snapshot.internalState = reader.ReadPackedIntDelta(baseline.internalState, compressionModel);
            else
                snapshot.internalState = baseline.internalState;
            if ((changeMask & (1u << 2)) != 0)
                snapshot.isInvulnerable = reader.ReadPackedUIntDelta(baseline.isInvulnerable, compressionModel);
            else
                snapshot.isInvulnerable = baseline.isInvulnerable;
        }
    }
}
