/*
 * Converts the single string Value of an AuthorCD component to and from a network snapshot for
 * Unity NetCode ghost replication. CopyToSnapshot copies the component into a Snapshot struct. The
 * three serialize paths compare that snapshot with a baseline, record one change bit, and write
 * the string as a delta only when it differs. Deserialize reads the bit back and either decodes
 * the delta or reuses the baseline, and CopyFromSnapshot writes the received value into the
 * component. GetState builds and caches the static State record that hands these methods to
 * NetCode as function pointers.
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
    public partial struct AuthorCDGhostComponentSerializer: IGhostSerializer
    {
        /// <summary>
        /// One change-mask bit covers the whole component because Value is its only field; bit 0
        /// set means the string differs from the baseline.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Holds a copy of Value as a fixed-size inline string, so SizeInSnapshot is a constant and
        /// the struct can be read straight from a raw snapshot pointer.
        /// </summary>
        public struct Snapshot
        {
            public FixedString64Bytes Value;
        }

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        /// <summary>
        /// TypeCast reinterprets the raw pointers in place as a Snapshot and an AuthorCD, so each
        /// must point at memory laid out as that struct; the NoAlias attributes tell Burst the two
        /// regions do not overlap.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<AuthorCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in AuthorCD component)
        {
            snapshot.Value = component.Value;
        }

        /// <summary>
        /// Takes the value from snapshotBefore as is. snapshotAfter and both interpolation factors
        /// do not affect the result, so the string switches from one snapshot's value to the next
        /// rather than blending.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref AuthorCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.Value = snapshotBefore.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref AuthorCD component, in AuthorCD backup)
        {
            component.Value = backup.Value;
        }

        /// <summary>
        /// The body is empty, so the predicted baseline for this string stays equal to baseline0,
        /// and SerializeWithPredictedBaseline delta-encodes against baseline0 itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // The bit comes from whole-string equality: with baseline "Bob", a snapshot of "Bob"
            // gives 0 and a snapshot of "Bobby" gives 1.
            uint changeMask = (snapshot.Value.Equals(baseline.Value) ? 0u : 1u);
            // Stores the single bit at startOffset in the shared change-mask buffer, where
            // SerializeGenerated and later DeserializeGenerated read it back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored, so that method must run
            // first with the same startOffset; when bit 0 is clear, nothing is written for this
            // component.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFixedString64Delta(snapshot.Value, baseline.Value, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the bit and writes the value in one pass, storing the mask after the write;
            // the mask and stream contents are the same as Serialize produces for the same inputs.
            uint changeMask = (snapshot.Value.Equals(baseline.Value) ? 0u : 1u);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFixedString64Delta(snapshot.Value, baseline.Value, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The bit is the one the sender wrote, so string bytes are read only when they were
            // sent, and the reader stays aligned with the stream.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            // When bit 0 is clear the value did not change, so the else branch copies the baseline
            // to complete the snapshot.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.Value = reader.ReadPackedFixedString64Delta(baseline.Value, compressionModel);
            else
                snapshot.Value = baseline.Value;
        }
        /// <summary>
        /// Builds the State once and caches it in static fields that every caller shares.
        /// s_StateInitialized takes the result of SetupFunctionPointers, so if setup returns false
        /// the record is rebuilt on the next call.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854ul,
                    ComponentType = ComponentType.ReadWrite<AuthorCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<AuthorCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 8615319743201194260ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // SizeOf reports one byte even for an empty struct, so a zero-sized component type
                // is given a size of 0 here instead.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Passes AuthorCD, Snapshot and this struct to the component helper, which fills
                // the function pointers in s_State that NetCode calls for this component.
                s_StateInitialized = ComponentSerializationHelper<AuthorCD, Snapshot, AuthorCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }

            return s_State;
        }
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Casts the component pointer and both snapshot pointers in place; the component memory is
        /// written, while the snapshots are only read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<AuthorCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        /// <summary>
        /// Order matters here: the mask bit is stored first and then read back to decide whether
        /// the string is written.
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
            // Copies baseline0 into a local, so prediction can only change this copy and never the
            // stored baseline.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The change bit is decided against the predicted copy; with the empty predictor this
            // equals baseline0.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Only the snapshot pointer is written; the change mask and the baseline are only read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Each explicit interface member forwards to the public method of the same name, so calls
        /// through IGhostSerializer and direct calls behave identically.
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
