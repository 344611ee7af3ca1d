/*
 * Replicates the color field of PaintableObjectCD over Unity NetCode: it copies the value into a
 * one-int Snapshot, then writes or reads it as a packed delta against a baseline snapshot. The
 * public IntPtr entry points cast raw memory to Snapshot or PaintableObjectCD and forward to
 * private typed helpers, and the explicit IGhostSerializer members route into those same public
 * methods. A one-bit change mask links the stages: CalculateChangeMaskGenerated or
 * SerializeCombinedGenerated sets the bit when color differs from the baseline, and
 * SerializeGenerated and DeserializeGenerated read that bit back to know whether a delta is in the
 * stream. GetState builds the serializer description once and caches it in static fields.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct PaintableObjectCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Networked form of the component. Its size feeds both SizeInSnapshot and SnapshotSize in
        /// GetState, so adding a field changes the snapshot size and needs another change-mask bit.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// Held as int so the PaintableColor value can go through the integer delta packing;
            /// CopyToSnapshotGenerated casts into it and CopyFromSnapshotGenerated casts back.
            /// </summary>
            public int color;
        }

        /// <summary>
        /// One bit per replicated field, and only bit 0 (color) is used; the same count is passed
        /// as the width to CopyToChangeMask and CopyFromChangeMask.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Set only from the result of SetupFunctionPointers, so if that returns false the next
        /// GetState call rebuilds the state.
        /// </summary>
        private static bool s_StateInitialized = false;
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]System.IntPtr snapshot, [NoAlias][ReadOnly]System.IntPtr component)
        {
            // TypeCast reinterprets the raw pointers, so the caller must pass memory laid out as
            // Snapshot and as PaintableObjectCD.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<PaintableObjectCD>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in PaintableObjectCD component)
        {
            snapshot.color = (int)component.color;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PaintableObjectCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read; the interpolation factors and snapshotAfter are
            // ignored, so color takes the earlier snapshot's value with no blend between the two.
            component.color = (PaintableColor)snapshotBefore.color;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref PaintableObjectCD component, in PaintableObjectCD backup)
        {
            // Puts color back from the backup copy of the component, overwriting whatever value
            // the component holds.
            component.color = backup.color;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2,ref GhostDeltaPredictor predictor)
        {
            // PredictInt derives an expected value from the two older baselines; in
            // SerializeWithPredictedBaseline the result lands in a local copy of baseline0, which
            // then serves as the baseline for the delta.
            snapshot.color = predictor.PredictInt(snapshot.color, baseline1.color, baseline2.color);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]System.IntPtr changeMaskData, int startOffset)
        {
            // Bit 0 is set only when color changed: snapshot 3 against baseline 1 gives mask 1,
            // while 2 against 2 gives 0.
            uint changeMask = (snapshot.color != baseline.color) ? 1u : 0;
            // Writes one bit at startOffset, so this component's bit sits beside other components'
            // bits in the shared mask buffer.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored, so that call must come
            // first, as it does in Serialize and SerializeWithPredictedBaseline.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            // When the bit is clear nothing is written for color; the reader sees the same bit and
            // skips the read.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.color, baseline.color, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the mask and writes the value in one pass, then stores the mask after the
            // write so the reader still finds the bit at startOffset.
            uint changeMask = (uint)((snapshot.color != baseline.color) ? (1 << 0) : 0);
            if((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.color, baseline.color, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The mask comes from changeMaskData rather than from the stream, so it must match
            // what the writer stored at the same startOffset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            // A set bit means a packed delta follows; the reader must use the same baseline and
            // compression model as the writer, or the decoded value will not match the written
            // one.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.color = reader.ReadPackedIntDelta(baseline.color, compressionModel);
            else
                snapshot.color = baseline.color;
        }
        /// <summary>
        /// Returns the description NetCode uses to register this serializer: component and snapshot
        /// sizes, mask width, send rules and function pointers. The static cache means later calls
        /// return the stored copy without touching state.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = Unity.Entities.ComponentType.ReadWrite<PaintableObjectCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<PaintableObjectCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<PaintableObjectCDGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = Unity.NetCode.GhostPrefabType.All,
                    SendMask = Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = Unity.NetCode.SendToOwnerType.All,
                    VariantHash = 15707820797129997140,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A zero-sized component has no data to copy, so its reported size is forced to 0
                // even though SizeOf gave a nonzero value.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Binds the function pointers for these methods into s_State through the helper
                // and records whether that worked.
                s_StateInitialized = ComponentSerializationHelper<PaintableObjectCD, PaintableObjectCDGhostComponentSerializer.Snapshot, PaintableObjectCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // s_State is a struct, so callers get a copy and changes on their side do not reach
            // the cache.
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] System.IntPtr snapshotBefore, [NoAlias][ReadOnly] System.IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<PaintableObjectCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Mask first, then the write: SerializeGenerated decides what to write only from the
            // bit stored here.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Unlike Serialize, the mask is computed while writing, with no separate
            // CalculateChangeMaskGenerated step.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline0, [NoAlias][ReadOnly] System.IntPtr baseline1, [NoAlias][ReadOnly] System.IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A local copy, so predicting into it leaves the caller's baseline0 memory unchanged.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            // The delta is taken against the predicted value, so a reader must rebuild that same
            // prediction to decode it.
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] System.IntPtr changeMaskData, int startOffset, [NoAlias] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline)
        {
            // Fills the snapshot at the given pointer; when the bit is clear, the baseline's color
            // is copied instead of reading the stream.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members only forward to the public methods above, so interface
        /// calls and direct calls follow the same path.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, System.IntPtr snapshot, System.IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, System.IntPtr snapshotBefore, System.IntPtr snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2,ref GhostDeltaPredictor predictor, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2,ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline) => Deserialize( ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
