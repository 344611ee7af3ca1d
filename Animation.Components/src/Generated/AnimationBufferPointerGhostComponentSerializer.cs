/*
 * Moves the single replicated field of an AnimationBufferPointer, NextIndex, between the live
 * component, a Snapshot and the network stream. The byte is widened to a uint in the snapshot and
 * narrowed back on the way in. Sending fills a Snapshot, sets a 1-bit change mask when NextIndex
 * differs from a baseline (or from a value predicted from three baselines), and writes a packed
 * delta only in that case. Receiving reads that bit and either decodes the delta or copies the
 * baseline. GetState builds the registration record once and caches it in static fields.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

namespace Animation.Components.Generated
{
    [BurstCompile]
    public partial struct AnimationBufferPointerGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Stored form of the component. Its layout fixes SizeInSnapshot and must match what is
        /// written and read on the stream.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// A uint here even though the component holds a byte, so the packed unsigned delta
            /// calls can be used.
            /// </summary>
            public uint NextIndex;
        }

        /// <summary>
        /// A single bit, bit 0, covers NextIndex.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Set from the helper's result, so a failed setup makes the next GetState call try again.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Cached registration record, shared by all callers once setup succeeds.
        /// </summary>
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr component)
        {
            // Reinterprets the raw pointers as Snapshot and AnimationBufferPointer, so the memory
            // must have those layouts.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<AnimationBufferPointer>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in AnimationBufferPointer component)
        {
            // Widens the byte; for example, NextIndex 7 is stored as 7u.
            snapshot.NextIndex = (uint)component.NextIndex;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref AnimationBufferPointer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // The narrowing cast keeps the low 8 bits. Any value from CopyToSnapshotGenerated
            // fits, so 7u returns as 7, while 260u would become 4.
            component.NextIndex = (byte)snapshotBefore.NextIndex;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref AnimationBufferPointer component, in AnimationBufferPointer backup)
        {
            // Restores the one field from a saved copy of the component.
            component.NextIndex = backup.NextIndex;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Predicts through int; the uint-to-int casts keep all 32 bits, so values 0 to 255
            // pass through unchanged.
            snapshot.NextIndex = (uint)predictor.PredictInt((int)snapshot.NextIndex, (int)baseline1.NextIndex, (int)baseline2.NextIndex);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // The mask is 1 when NextIndex differs from the baseline, for example 7 against 6, and
            // 0 when they match.
            var changeMask = (snapshot.NextIndex != baseline.NextIndex) ? 1u : 0;
            // Stores that one bit at startOffset in the shared change-mask buffer.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored, so that method must run
            // first with the same startOffset.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Writes the delta only when the bit is set. DeserializeGenerated reads the stream
            // only under the same condition.
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.NextIndex, baseline.NextIndex, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Decides the bit and writes in one step; the result matches the two-step path.
            var changeMask = (snapshot.NextIndex != baseline.NextIndex) ? 1u : 0;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.NextIndex, baseline.NextIndex, compressionModel);
            // Stored after the write, leaving the same bit that CalculateChangeMaskGenerated
            // would.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The bit was placed at this component's startOffset by the caller.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // A clear bit means nothing was sent, so the baseline value is kept and the reader is
            // not advanced.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.NextIndex = reader.ReadPackedUIntDelta(baseline.NextIndex, compressionModel);
            else
                snapshot.NextIndex = baseline.NextIndex;
        }

        /// <summary>
        /// Builds the registration record on the first call, or again after a failed setup, and
        /// returns the cached copy otherwise.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // Sizes come from the actual struct layouts, so layout changes carry through
                // without edits here.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 7702623478336877317,
                    ComponentType = ComponentType.ReadWrite<AnimationBufferPointer>(),
                    ComponentSize = UnsafeUtility.SizeOf<AnimationBufferPointer>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 8546127944632662382,
                    SerializesEnabledBit = 0,
                    SerializationStrategyIndex = -1,
                };
                // UnsafeUtility.SizeOf reports 1 for an empty struct, so a zero-sized type is
                // forced to size 0.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Uses the component form of the helper, unlike the AnimationBuffer serializer,
                // which uses the buffer form. The result becomes the init flag.
                s_StateInitialized = ComponentSerializationHelper<AnimationBufferPointer, Snapshot, AnimationBufferPointerGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias] [ReadOnly] IntPtr snapshotBefore, [NoAlias] [ReadOnly] IntPtr snapshotAfter)
        {
            // Reinterprets the component pointer and both snapshot pointers before forwarding.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<AnimationBufferPointer>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias] [ReadOnly] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask must be written first, because SerializeGenerated reads its bit back from
            // changeMaskData.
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
            // A local copy, so the prediction leaves the caller's baseline0 unchanged.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // Replaces the copy's NextIndex with the value predicted from the three baselines.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The change bit and the delta are then measured against the predicted value rather
            // than baseline0.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias] [ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias] [ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members forward to the public methods, so both call paths run the
        /// same code.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
