/*
 * Copies the cooldown timer of InteractionCooldownCD into a fixed snapshot of three raw uints and
 * sends it over Unity NetCode as per-field deltas against a baseline. CopyToSnapshot and
 * CopyFromSnapshot move data between the component and the Snapshot struct. Serialize,
 * SerializeCombined and SerializeWithPredictedBaseline build a three-bit change mask and write
 * only the flagged fields, and Deserialize reads them back using the same mask and baseline. The
 * public entry points take raw pointers and reinterpret them as typed references before calling
 * the private worker methods. GetState builds the registration record once and caches it in static
 * fields shared by every instance.
 */
using System;
using System.Runtime.CompilerServices;
using Interaction;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

namespace Interaction.Components.Generated
{
    [BurstCompile]
    public partial struct InteractionCooldownCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Wire layout of the component: each NetworkTick is kept as its raw serialized uint, so
        /// the three fields occupy 12 bytes, which SizeInSnapshot reports.
        /// </summary>
        public struct Snapshot
        {
            public uint cooldownTimer_startTick;
            public uint cooldownTimer_targetTicks;
            public uint cooldownTimer_stopTick;
        }

        /// <summary>
        /// One bit per Snapshot field: bit 0 is startTick, bit 1 targetTicks, bit 2 stopTick; this
        /// must match the field count and the bit order used in every serialize and deserialize
        /// method.
        /// </summary>
        private const int ChangeMaskBits = 3;
        /// <summary>
        /// Static cache shared by all instances; it stays false until SetupFunctionPointers reports
        /// success, so a failed setup is retried on the next GetState call.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

        /// <summary>
        /// Report the three-bit mask width and the Snapshot byte size to the serializer framework.
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr component)
        {
            // The pointers are reinterpreted in place with no size check, so the caller must pass
            // memory laid out as Snapshot and InteractionCooldownCD.
            CopyToSnapshotGenerated(in serializerState,
                                    ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot),
                                    in GhostComponentSerializer.TypeCast<InteractionCooldownCD>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in InteractionCooldownCD component)
        {
            // SerializedData holds the tick's raw uint, so it can be delta-compressed the same way
            // as the plain targetTicks count.
            snapshot.cooldownTimer_startTick = component.cooldownTimer.startTick.SerializedData;
            snapshot.cooldownTimer_targetTicks = component.cooldownTimer.targetTicks;
            snapshot.cooldownTimer_stopTick = component.cooldownTimer.stopTick.SerializedData;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState,
            ref InteractionCooldownCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw,
            in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read; the interpolation factors and snapshotAfter do not
            // change the result, so the ticks switch straight to the older snapshot's values with
            // no blending.
            component.cooldownTimer.startTick = new NetworkTick{SerializedData = snapshotBefore.cooldownTimer_startTick};
            component.cooldownTimer.targetTicks = snapshotBefore.cooldownTimer_targetTicks;
            component.cooldownTimer.stopTick = new NetworkTick{SerializedData = snapshotBefore.cooldownTimer_stopTick};
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref InteractionCooldownCD component, in InteractionCooldownCD backup)
        {
            // Copies all three timer fields from the backup, putting the component back to the
            // stored state.
            component.cooldownTimer.startTick = backup.cooldownTimer.startTick;
            component.cooldownTimer.targetTicks = backup.cooldownTimer.targetTicks;
            component.cooldownTimer.stopTick = backup.cooldownTimer.stopTick;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The uint-to-int casts round-trip the bit pattern, so tick values above int.MaxValue
            // survive; each field of the baseline0 copy is replaced with the predictor's estimate
            // from it and the two older baselines.
            snapshot.cooldownTimer_startTick = (uint)predictor.PredictInt((int)snapshot.cooldownTimer_startTick, (int)baseline1.cooldownTimer_startTick, (int)baseline2.cooldownTimer_startTick);
            snapshot.cooldownTimer_targetTicks = (uint)predictor.PredictInt((int)snapshot.cooldownTimer_targetTicks, (int)baseline1.cooldownTimer_targetTicks, (int)baseline2.cooldownTimer_targetTicks);
            snapshot.cooldownTimer_stopTick = (uint)predictor.PredictInt((int)snapshot.cooldownTimer_stopTick, (int)baseline1.cooldownTimer_stopTick, (int)baseline2.cooldownTimer_stopTick);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Builds the mask by direct comparison: for example, if only stopTick differs from the
            // baseline the mask is 0b100 (4), and only that field is written.
            var changeMask = (snapshot.cooldownTimer_startTick != baseline.cooldownTimer_startTick) ? 1u : 0;
            changeMask |= (snapshot.cooldownTimer_targetTicks != baseline.cooldownTimer_targetTicks) ? (1u<<1) : 0;
            changeMask |= (snapshot.cooldownTimer_stopTick != baseline.cooldownTimer_stopTick) ? (1u<<2) : 0;
            // Stored in changeMaskData at startOffset, so the reader can tell which fields follow
            // in the stream.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the mask that CalculateChangeMaskGenerated stored, so that method must
            // run first on the same buffer and offset.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Fields are written in bit order and Deserialize reads them in the same order, so
            // reordering them here would misalign the stream.
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.cooldownTimer_startTick, baseline.cooldownTimer_startTick, compressionModel);
            if ((changeMask & (1u << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.cooldownTimer_targetTicks, baseline.cooldownTimer_targetTicks, compressionModel);
            if ((changeMask & (1u << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.cooldownTimer_stopTick, baseline.cooldownTimer_stopTick, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes and writes in one pass: each bit is set just before its check, so the check
            // sees the current field's result, and the finished mask is stored only after all
            // writes.
            var changeMask = (snapshot.cooldownTimer_startTick != baseline.cooldownTimer_startTick) ? 1u : 0;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.cooldownTimer_startTick, baseline.cooldownTimer_startTick, compressionModel);
            changeMask |= (snapshot.cooldownTimer_targetTicks != baseline.cooldownTimer_targetTicks) ? (1u<<1) : 0;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.cooldownTimer_targetTicks, baseline.cooldownTimer_targetTicks, compressionModel);
            changeMask |= (snapshot.cooldownTimer_stopTick != baseline.cooldownTimer_stopTick) ? (1u<<2) : 0;
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.cooldownTimer_stopTick, baseline.cooldownTimer_stopTick, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // A cleared bit means no bytes were written for that field, so its value is taken from
            // the baseline instead of the reader.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.cooldownTimer_startTick = reader.ReadPackedUIntDelta(baseline.cooldownTimer_startTick, compressionModel);
            else
                snapshot.cooldownTimer_startTick = baseline.cooldownTimer_startTick;
            if ((changeMask & (1 << 1)) != 0)
                snapshot.cooldownTimer_targetTicks = reader.ReadPackedUIntDelta(baseline.cooldownTimer_targetTicks, compressionModel);
            else
                snapshot.cooldownTimer_targetTicks = baseline.cooldownTimer_targetTicks;
            if ((changeMask & (1 << 2)) != 0)
                snapshot.cooldownTimer_stopTick = reader.ReadPackedUIntDelta(baseline.cooldownTimer_stopTick, compressionModel);
            else
                snapshot.cooldownTimer_stopTick = baseline.cooldownTimer_stopTick;
        }

        /// <summary>
        /// Returns the cached registration record; the first successful call fills it, and later
        /// calls reuse it without rebuilding.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770,
                    ComponentType = ComponentType.ReadWrite<InteractionCooldownCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<InteractionCooldownCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 7776383813045168068,
                    SerializesEnabledBit = 0,
                    SerializationStrategyIndex = -1,
                };
                // Zero-sized component types report size 0, so no component data is copied for
                // them.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Only a true result from SetupFunctionPointers marks the cache as ready.
                s_StateInitialized = ComponentSerializationHelper<InteractionCooldownCD, Snapshot, InteractionCooldownCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias] [ReadOnly] IntPtr snapshotBefore, [NoAlias] [ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<InteractionCooldownCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias] [ReadOnly] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask has to be calculated before SerializeGenerated runs, because that method
            // reads the mask back from changeMaskData.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias] [ReadOnly] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias] [ReadOnly] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr baseline0, [NoAlias] [ReadOnly] IntPtr baseline1, [NoAlias] [ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A local copy of baseline0, so the prediction overwrites only this copy and the
            // caller's baseline stays unchanged.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Compares against the predicted values, so a field the predictor guessed exactly sets
            // no bit and costs no bytes.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias] [ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Explicit interface members forward to the public methods above, which do the pointer
        /// casts.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState,
            IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
