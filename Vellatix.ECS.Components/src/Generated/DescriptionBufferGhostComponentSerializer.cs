/*
 * Replicates the single Value field of DescriptionBuffer through Unity NetCode, keeping it in the
 * snapshot as a uint. CopyToSnapshot copies the field into the snapshot, and CopyFromSnapshot
 * narrows it back to a byte. The serialize paths set one change bit when the value differs from a
 * baseline and write it as a packed unsigned delta, and Deserialize reverses that using the same
 * bit. SerializeWithPredictedBaseline first extrapolates a baseline from three earlier snapshots
 * with the delta predictor. GetState caches a static State built with the buffer helper, so each
 * method here handles a single DescriptionBuffer element.
 */
using System.Runtime.CompilerServices;
using Unity.NetCode.LowLevel.Unsafe;
using System;
using Unity.NetCode;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Burst;
using Unity.Entities;
using Unity.Mathematics;


namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct DescriptionBufferGhostComponentSerializer: IGhostSerializer
    {
        /// <summary>
        /// A single bit tracks the only field; when set, Value differs from the baseline.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Stores Value as a uint, wider than the byte it is narrowed to on the way back, so the
        /// integer predictor and the packed uint writer can work on it directly.
        /// </summary>
        public struct Snapshot
        {
            public uint Value;
        }

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        /// <summary>
        /// TypeCast reinterprets both pointers in place, so they must address a Snapshot and a
        /// DescriptionBuffer; NoAlias lets Burst assume the two do not overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<DescriptionBuffer>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in DescriptionBuffer component)
        {
            snapshot.Value = component.Value;
        }

        /// <summary>
        /// Only snapshotBefore is used, and there is no interpolation. The byte cast keeps the low
        /// 8 bits: 200 stays 200, while a snapshot value of 300 would become 44.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref DescriptionBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.Value = (System.Byte)snapshotBefore.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref DescriptionBuffer component, in DescriptionBuffer backup)
        {
            component.Value = backup.Value;
        }

        /// <summary>
        /// On entry, snapshot holds the copy of baseline0, and the predictor combines it with
        /// baseline1 and baseline2 to produce the value written back. The uint-to-int casts and
        /// back keep the bit pattern in C#'s default unchecked context: 3000000000 becomes
        /// -1294967296 and returns as 3000000000.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.Value = (uint) predictor.PredictInt((int)snapshot.Value, (int)baseline1.Value, (int)baseline2.Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Plain integer equality: with baseline 5, a snapshot of 5 gives 0 and a snapshot of 7
            // gives 1.
            uint changeMask = (snapshot.Value == baseline.Value ? 0u : 1u);
            // Writes the bit at startOffset in the shared mask buffer for SerializeGenerated and
            // DeserializeGenerated to read.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Depends on CalculateChangeMaskGenerated having stored the bit at the same
            // startOffset first; when bit 0 is clear, nothing is written.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            // When set, encodes snapshot.Value relative to baseline.Value with the given
            // compression model.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Decides the bit, writes the value, then stores the mask, all in one call; the result
            // matches Serialize for the same inputs.
            uint changeMask = (snapshot.Value == baseline.Value ? 0u : 1u);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Uses the bit the sender wrote, so a delta is read only if one was written and the
            // reader stays aligned with the stream.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            // A clear bit means the value equals the baseline, so the else branch copies the
            // baseline to complete the snapshot.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.Value = reader.ReadPackedUIntDelta(baseline.Value, compressionModel);
            else
                snapshot.Value = baseline.Value;
        }
        /// <summary>
        /// Builds the State lazily into static fields shared by all callers; because
        /// s_StateInitialized is set from the setup result, a failed setup is retried on the next
        /// call.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854ul,
                    ComponentType = ComponentType.ReadWrite<DescriptionBuffer>(),
                    ComponentSize = UnsafeUtility.SizeOf<DescriptionBuffer>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 8598399910666876508ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // SizeOf reports at least one byte even for an empty struct, so a zero-sized type
                // is recorded with size 0.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Uses the buffer helper rather than the component helper, registering
                // DescriptionBuffer as a dynamic buffer element type whose elements are each
                // handled by these methods.
                s_StateInitialized = BufferSerializationHelper<DescriptionBuffer, Snapshot, DescriptionBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }

            return s_State;
        }
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Casts the component and snapshot pointers in place; only the component is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<DescriptionBuffer>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        /// <summary>
        /// The mask bit is stored before SerializeGenerated reads it back, so these two calls must
        /// stay in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Works on a local copy of baseline0, so prediction never alters the stored baseline.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // Unlike the string serializers, prediction here changes the baseline, so the change
            // bit and the delta are both computed against the extrapolated value.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Writes only the snapshot; the change mask and baseline are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Each explicit interface member forwards to its public counterpart, so both call paths
        /// share the same behaviour.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, System.IntPtr snapshot, System.IntPtr component)
        {
            CopyToSnapshot(serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, System.IntPtr snapshotBefore, System.IntPtr snapshotAfter)
        {
            CopyFromSnapshot(serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }

        void IGhostSerializer.SerializeCombined(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref GhostDeltaPredictor predictor, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.Serialize(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
        {
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
