/*
 * Moves the DealDamageToCrittersCD component between live entity data and the network snapshot
 * format, and delta-encodes it against a baseline for sending and receiving. On the sending side,
 * CopyToSnapshot flattens the component into Snapshot. Serialize, SerializeCombined or
 * SerializeWithPredictedBaseline then works out which fields differ from a baseline, records that
 * in a change mask and writes only those fields. The receiving side reads the same mask at the
 * same offset, decodes the fields in the same order, and CopyFromSnapshot writes them back onto
 * the component. GetState builds a static registration record once and caches it for all later
 * calls.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Mathematics;
using Unity.Burst;
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public unsafe partial struct DealDamageToCrittersCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Two mask bits cover three snapshot fields: bit 0 tracks squashBugs, and bit 1 is shared
        /// by both lastDamagePos components, so x and y are always sent or skipped together.
        /// </summary>
        private const int ChangeMaskBits = 2;
        /// <summary>
        /// Flat per-field layout that is stored in snapshot memory; the bool is widened to uint so
        /// it can be delta-packed and predicted as an integer, and the float2 is split into its two
        /// components.
        /// </summary>
        public struct Snapshot
        {
            public uint         squashBugs;
            public float        lastDamagePos_x;
            public float        lastDamagePos_y;
        }
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Bytes reserved for this component in each snapshot, taken straight from the Snapshot
        /// struct layout.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Reinterprets the raw snapshot and component pointers at offset 0 as typed references, so
        /// callers must pass memory laid out as Snapshot and DealDamageToCrittersCD respectively.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component)
            => CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot,0), in GhostComponentSerializer.TypeCast<DealDamageToCrittersCD>(component,0));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in DealDamageToCrittersCD component)
        {
            // true is stored as 1 and false as 0, which keeps the value a 0/1 integer for the
            // delta and prediction paths.
            snapshot.squashBugs = (uint)(component.squashBugs ? 1 : 0);
            snapshot.lastDamagePos_x = component.lastDamagePos.x;
            snapshot.lastDamagePos_y = component.lastDamagePos.y;
        }
        /// <summary>
        /// Only snapshotBefore is read; both interpolation factors and snapshotAfter are ignored,
        /// so the component takes the earlier snapshot's values without blending.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref DealDamageToCrittersCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Any nonzero value becomes true, so the 1 written by CopyToSnapshotGenerated
            // round-trips to true, and so does any other nonzero value a predicted delta might
            // produce.
            component.squashBugs = snapshotBefore.squashBugs != 0;
            component.lastDamagePos = new float2(snapshotBefore.lastDamagePos_x, snapshotBefore.lastDamagePos_y);
        }
        /// <summary>
        /// Copies every replicated field from a saved component back onto the live one, one field
        /// and one vector component at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref DealDamageToCrittersCD component, in DealDamageToCrittersCD backup)
        {
            component.squashBugs = backup.squashBugs;
            component.lastDamagePos.x = backup.lastDamagePos.x;
            component.lastDamagePos.y = backup.lastDamagePos.y;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Replaces the copied baseline0 value of squashBugs with one predicted from the two
            // older baselines; the value is cast to int for the predictor and back to uint. The
            // lastDamagePos floats are not predicted, so they keep their baseline0 values.
            snapshot.squashBugs = (uint)predictor.PredictInt((int)snapshot.squashBugs, (int)baseline1.squashBugs, (int)baseline2.squashBugs);
        }

        /// <summary>
        /// Compares the snapshot with the baseline field by field. For example, if squashBugs
        /// matches and only lastDamagePos_y differs, the mask is binary 10 (value 2).
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            uint changeMask = (snapshot.squashBugs != baseline.squashBugs) ? 1u : 0;
            changeMask |= (snapshot.lastDamagePos_x != baseline.lastDamagePos_x) ? (1u<<1) : 0;
            // This ORs into the same bit 1 as the x comparison, so a change in either component
            // sets the bit.
            changeMask |= (snapshot.lastDamagePos_y != baseline.lastDamagePos_y) ? (1u<<1) : 0;
            // Stores the low ChangeMaskBits bits at startOffset in the shared mask buffer.
            // SerializeGenerated and DeserializeGenerated read them back from that same offset.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bits that CalculateChangeMaskGenerated just stored, so that method
            // must run first with the same buffer and offset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Fields are written in the order squashBugs, x, y, and each is written only when its
            // bit is set. DeserializeGenerated reads in exactly this order, so the two must change
            // together.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.squashBugs, baseline.squashBugs, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedFloatDelta(snapshot.lastDamagePos_x, baseline.lastDamagePos_x, compressionModel);
            // The same bit 1 gates y, so with mask value 2 both x and y deltas are written even if
            // only y changed.
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedFloatDelta(snapshot.lastDamagePos_y, baseline.lastDamagePos_y, compressionModel);
        }
        /// <summary>
        /// Does the same work in one pass: each bit is computed just before the fields it gates are
        /// written, and the finished mask is stored only at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = (snapshot.squashBugs != baseline.squashBugs) ? 1u : 0;
            // Bit 0 can be tested before bit 1 is computed because each write depends only on its
            // own bit.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.squashBugs, baseline.squashBugs, compressionModel);
            changeMask |= (snapshot.lastDamagePos_x != baseline.lastDamagePos_x) ? (1u<<1) : 0;
            changeMask |= (snapshot.lastDamagePos_y != baseline.lastDamagePos_y) ? (1u<<1) : 0;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedFloatDelta(snapshot.lastDamagePos_x, baseline.lastDamagePos_x, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedFloatDelta(snapshot.lastDamagePos_y, baseline.lastDamagePos_y, compressionModel);
            // The mask is stored after the writes. It still has to land at startOffset so the
            // receiver can decode the fields just written.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        /// <summary>
        /// Rebuilds a full snapshot from the baseline plus the fields flagged in the mask. For
        /// example, with mask 1 only squashBugs is read from the stream, and both lastDamagePos
        /// components are copied from the baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);

            if ((changeMask & (1 << 0)) != 0)
                snapshot.squashBugs = reader.ReadPackedUIntDelta(baseline.squashBugs, compressionModel);
            else
                snapshot.squashBugs = baseline.squashBugs;
            // Bit 1 gates both the x read and the y read, mirroring the writer, so the reader
            // consumes either two float deltas or none.
            if ((changeMask & ((1<<1))) != 0)
                snapshot.lastDamagePos_x = reader.ReadPackedFloatDelta(baseline.lastDamagePos_x, compressionModel);
            else
                snapshot.lastDamagePos_x = baseline.lastDamagePos_x;
            if ((changeMask & ((1<<1))) != 0)
                snapshot.lastDamagePos_y = reader.ReadPackedFloatDelta(baseline.lastDamagePos_y, compressionModel);
            else
                snapshot.lastDamagePos_y = baseline.lastDamagePos_y;
        }

        /// <summary>
        /// Static cache shared by every instance of this serializer type; it is filled on the first
        /// successful GetState call.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Builds the registration record on the first call and returns the cached copy after that.
        /// The hashes and size fields describe this component and snapshot layout to the ghost
        /// system.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770ul,
                    ComponentType = ComponentType.ReadWrite<DealDamageToCrittersCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<DealDamageToCrittersCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<DealDamageToCrittersCDGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.Client|GhostPrefabType.Server,
                    SendMask = GhostSendType.AllClients|GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 17900646383726562482ul,
                    SerializationStrategyIndex=-1,
                    SerializesEnabledBit=0,
                };
                // Zero-sized component types report a component size of 0 instead of the SizeOf
                // result.
                if (s_State.ComponentType.IsZeroSized) s_State.ComponentSize = 0;
                // The flag takes the return value of the function-pointer setup, so if setup
                // returns false the next call rebuilds the state and tries again.
                s_StateInitialized = ComponentSerializationHelper<DealDamageToCrittersCD, DealDamageToCrittersCDGhostComponentSerializer.Snapshot, DealDamageToCrittersCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<DealDamageToCrittersCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        /// <summary>
        /// Two-step path: it computes the change mask into changeMaskData first, then writes the
        /// flagged fields using that mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // `var` copies the Snapshot out of baseline0, so the prediction below changes only
            // this local copy and leaves baseline0's memory as it was.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask and deltas are taken against the predicted baseline rather than baseline0,
            // so the reader must decode against the same predicted values.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        /// <summary>
        /// The explicit interface members forward to the public methods, so calls made through
        /// IGhostSerializer and direct calls follow the same path.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component) => CopyToSnapshot(in serializerState, snapshot, component);

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor,
            float snapshotInterpolationFactorRaw,
            nint snapshotBefore, nint snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor,
            nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer,
                in compressionModel);

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot,
            nint baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);

    }
}
