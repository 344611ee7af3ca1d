/*
 * Converts the single integer Value of a MealsEatenCD component to and from a compact ghost
 * snapshot for Unity NetCode replication. Public entry points take raw pointers and reinterpret
 * them as Snapshot or MealsEatenCD through GhostComponentSerializer.TypeCast, then pass them to
 * private typed helpers; the explicit IGhostSerializer members only forward to those public
 * methods. When sending, one change-mask bit is computed against a baseline, or against a baseline
 * predicted from three earlier ones, and the value is written as a packed delta only when that bit
 * is set. When receiving, the same bit decides whether to read a delta or copy the baseline, and
 * GetState builds the static per-type description once.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.NetCode;
using Unity.Mathematics;
using Unity.Entities;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Burst;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Physics;
using UnityEngine;


namespace Vellatix.ECS.Components.Generated
{
    /// <summary>
    /// Serializer for <see cref="MealsEatenCD"/>.
    /// </summary>
    [BurstCompile]
    public partial struct MealsEatenCDGhostComponentSerializer : Unity.NetCode.IGhostSerializer
    {
        /// <summary>
        /// There is one replicated field, so one mask bit is enough; every startOffset + 0 below
        /// addresses that single bit.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// The per-component layout inside the snapshot buffer; SizeInSnapshot and the state's
        /// SnapshotSize are both measured from this struct.
        /// </summary>
        public struct Snapshot
        {
            
            /// <summary>
            /// Holds MealsEatenCD.Value unchanged, with no scaling or quantization.
            /// </summary>
            public int Value;
        }

        /// <inheritdoc/>
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        /// <inheritdoc/>
        public bool HasGhostFields => true;

        /// <inheritdoc/>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        /// <summary>
        /// Both snapshots and both interpolation factors are passed through, but the typed helper
        /// reads only snapshotBefore.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] IntPtr snapshotBefore, [NoAlias][ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<MealsEatenCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        /// <summary>
        /// The mask must be written to changeMaskData before SerializeGenerated reads it back at
        /// the same startOffset; in the other order the writer would act on whatever bit was there
        /// before.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Unlike Serialize, the comparison, the write and the mask store all happen in one helper
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Delta-encodes against a value predicted from three baselines instead of against a single
        /// baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline0, [NoAlias][ReadOnly] IntPtr baseline1, [NoAlias][ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref returned by TypeCast to a var copies the struct, so the prediction
            // below changes this local and leaves the memory behind baseline0 untouched.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask compares against the predicted value, so a prediction that hits exactly
            // costs no payload bits.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// The mask bit is only read here, not computed, so changeMaskData must already hold the
        /// bits for this component at startOffset.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// Forwards the interface call to the public overload, which adds the NoAlias and ReadOnly
        /// annotations.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) =>
            CopyToSnapshot(in serializerState, snapshot, component);

        /// <summary>
        /// Reinterprets both raw pointers at offset 0 and copies the component into the snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public unsafe void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<MealsEatenCD>(component, 0));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in MealsEatenCD component)
        {
            snapshot.Value = component.Value;
        }

        /// <summary>
        /// Forwards to the public CopyFromSnapshot with the same arguments.
        /// </summary>
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref MealsEatenCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)

        {
            // No interpolation takes place: with before = 3, after = 4 and a factor of 0.5, the
            // component still becomes 3.
            component.Value = snapshotBefore.Value;
        }

        /// <summary>
        /// Writes the backup's Value back into the component and touches no other field.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe void RestoreFromBackupGenerated(ref MealsEatenCD component, in MealsEatenCD backup)

        {
            component.Value = backup.Value;
        }


        /// <summary>
        /// On entry snapshot holds baseline0; it is overwritten with the predictor's integer
        /// extrapolation from baseline0, baseline1 and baseline2.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.Value = predictor.PredictInt(snapshot.Value, baseline1.Value, baseline2.Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Example: snapshot 5 against baseline 5 gives mask 0 and sends no payload; 7 against
            // 5 gives mask 1.
            uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0;

            // Stores the one-bit mask at startOffset, the bit that SerializeGenerated and
            // DeserializeGenerated read.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2,
            ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);

        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored at the same offset.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1u << 0)) != 0u)
            {
                // Encodes the difference from the baseline, not the absolute value, through the
                // compression model, so small changes take few bits.
                writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset,
             ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Uses the same comparison as CalculateChangeMaskGenerated, so both send paths produce
            // the same mask for the same inputs.
            uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0;

            if ((changeMask & (1u << 0)) != 0u)
            {
                // Same packed delta as in SerializeGenerated, written only when the values differ.
                writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
            }

            // The mask is stored after the payload is written; the bit in changeMaskData, not the
            // order of writes, is what tells the reader whether a delta is present.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);  
        }

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset,
            IntPtr snapshot, IntPtr baseline) =>
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        unsafe void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset,
            ref Snapshot snapshot, in Snapshot baseline)
        {
            // Must read the same bit position the sender wrote, or the stream position will drift
            // for every following field.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1u << 0)) != 0u)
            {
                // Reads the packed delta and applies it to the baseline to rebuild the absolute
                // value, so it needs the same baseline and compression model the sender used.
                snapshot.Value = reader.ReadPackedIntDelta(baseline.Value, compressionModel);
            }
            else
            {
                // Even with no payload, the snapshot has to be filled completely, so the baseline
                // value is copied in.
                snapshot.Value = baseline.Value;
            }
        }

        /// <summary>
        /// Static, so one cached state is shared by every use of this serializer type.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Builds the state lazily on the first call and returns a copy of the cached struct on
        /// every call.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // Registers the read-write component type, the sizes and the mask width, and sets
                // PrefabType All, SendMask AllClients and SendToOwner All; the two hashes are
                // fixed constants.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854ul,
                    ComponentType = ComponentType.ReadWrite<MealsEatenCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<MealsEatenCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 15098444372972442260ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A zero-sized component reports size 0, even though SizeOf returns a nonzero size
                // for an empty struct.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                unsafe
                {
                    // The initialized flag takes the result of SetupFunctionPointers, so if setup
                    // returns false the whole state is built again on the next call.
                    s_StateInitialized = ComponentSerializationHelper<MealsEatenCD, Snapshot, MealsEatenCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
                }
            }
            // Returned by value, so a caller that changes the result does not alter the cached
            // s_State.
            return s_State;
        }
    }
}
