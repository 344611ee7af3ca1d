/*
 * Moves SnakeBossCD between entities and the network for Unity NetCode. CopyToSnapshot flattens
 * the component into the fixed-layout Snapshot. The Serialize variants compare a snapshot with a
 * baseline, record one change-mask bit per field, and write packed deltas only for the fields that
 * changed. Deserialize rebuilds a snapshot from those deltas and the baseline, and
 * CopyFromSnapshot or RestoreFromBackupGenerated write values back into the component. The public
 * methods take raw pointers and reinterpret them as Snapshot or SnakeBossCD, so the caller's
 * buffers must hold exactly those layouts. GetState builds the static registration record once and
 * caches it in s_State.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using Unity.Entities;
using Unity.Physics;
using Unity.Transforms;
using Unity.Mathematics;
using Vellatix.ECS.Extensions;
using Vellatix.ECS;
using Vellatix.ECS.Components;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct SnakeBossCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Network-side copy of the component; the bool is held as a uint so it can be compared,
        /// delta-packed and predicted the same way as an integer.
        /// </summary>
        public struct Snapshot
        {
            public int internalState;
            public float projectileCooldownTimer;
            /// <summary>
            /// CopyToSnapshotGenerated stores only 0 or 1 here; on the way back, any nonzero value
            /// becomes true.
            /// </summary>
            public uint isAboveWater;
        }
        /// <summary>
        /// One bit per ghost field: bit 0 is internalState, bit 1 is projectileCooldownTimer and
        /// bit 2 is isAboveWater. Every mask, serialize and deserialize method below relies on this
        /// same bit order.
        /// </summary>
        private const int ChangeMaskBits = 3;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component) =>
            CopyToSnapshotGenerated(in serializerState,
                ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot),
                in GhostComponentSerializer.TypeCast<SnakeBossCD>(component));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in SnakeBossCD component)
        {
            snapshot.internalState = component.internalState;
            snapshot.projectileCooldownTimer = component.projectileCooldownTimer;
            // Converting the bool to 1u/0u lets WritePackedUIntDelta and PredictInt handle it as a
            // number.
            snapshot.isAboveWater = component.isAboveWater ? 1u : 0u;
        }

        /// <summary>
        /// Every value is taken from snapshotBefore. snapshotAfter and both interpolation factors
        /// are never read, so the component takes the older snapshot's values without blending.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref SnakeBossCD component,
            float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw,
            in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.internalState = snapshotBefore.internalState;
            component.projectileCooldownTimer = snapshotBefore.projectileCooldownTimer;
            component.isAboveWater = snapshotBefore.isAboveWater != 0u;
        }

        /// <summary>
        /// Copies all three fields from a saved copy of the component, so this method must list
        /// every GhostField the struct has.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref SnakeBossCD component, in SnakeBossCD backup)
        {
            component.internalState = backup.internalState;
            component.projectileCooldownTimer = backup.projectileCooldownTimer;
            component.isAboveWater = backup.isAboveWater;
        }

        /// <summary>
        /// Extrapolates internalState and isAboveWater from two earlier baselines.
        /// projectileCooldownTimer is not predicted and keeps whatever snapshot already holds,
        /// which is baseline0's value when SerializeWithPredictedBaseline calls this.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.internalState = predictor.PredictInt(snapshot.internalState, baseline1.internalState, baseline2.internalState);
            // The cast to int and back lets the integer predictor handle the bool's stored value.
            snapshot.isAboveWater = (uint)predictor.PredictInt((int)snapshot.isAboveWater, (int)baseline1.isAboveWater, (int)baseline2.isAboveWater);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            // Example: internalState changes from 2 to 3, the timer is unchanged and isAboveWater
            // changes from 0 to 1. That gives mask 1 | 4 = 5 (binary 101). The float is compared
            // with exact !=, so bit 1 is set whenever the values are not equal.
            uint changeMask = (snapshot.internalState != baseline.internalState) ? 1u : 0u;
            changeMask |= (snapshot.projectileCooldownTimer != baseline.projectileCooldownTimer) ? (1u<<1) : 0u;
            changeMask |= (snapshot.isAboveWater != baseline.isAboveWater) ? (1u<<2) : 0u;
            // Stores the 3 bits at startOffset in the shared change-mask buffer, where
            // SerializeGenerated later reads them back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the mask that CalculateChangeMaskGenerated stored, so that call must run
            // first on the same buffer and offset.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Only changed fields are written, each as a packed delta against the baseline. The
            // write order here must match the read order in DeserializeGenerated, or the reader
            // decodes the wrong fields.
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
            if ((changeMask & (1u<<1)) != 0)
                writer.WritePackedFloatDelta(snapshot.projectileCooldownTimer, baseline.projectileCooldownTimer, compressionModel);
            if ((changeMask & (1u<<2)) != 0)
                writer.WritePackedUIntDelta(snapshot.isAboveWater, baseline.isAboveWater, compressionModel);
        }

        /// <summary>
        /// Produces the same mask and stream as Serialize, but in a single pass: each mask bit is
        /// computed just before its field is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = (snapshot.internalState != baseline.internalState) ? 1u : 0u;
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
            changeMask |= (snapshot.projectileCooldownTimer != baseline.projectileCooldownTimer) ? (1u<<1) : 0u;
            if ((changeMask & (1u<<1)) != 0)
                writer.WritePackedFloatDelta(snapshot.projectileCooldownTimer, baseline.projectileCooldownTimer, compressionModel);
            changeMask |= (snapshot.isAboveWater != baseline.isAboveWater) ? (1u<<2) : 0u;
            if ((changeMask & (1u<<2)) != 0)
                writer.WritePackedUIntDelta(snapshot.isAboveWater, baseline.isAboveWater, compressionModel);
            // The full mask goes into the buffer only after all writes, because nothing in this
            // method reads it back from there.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // A clear bit means the field was not written and equals the baseline, so the baseline
            // value is copied instead of reading from the stream.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u<<0)) != 0)
                snapshot.internalState = reader.ReadPackedIntDelta(baseline.internalState, compressionModel);
            else
                snapshot.internalState = baseline.internalState;
            if ((changeMask & (1u<<1)) != 0)
                snapshot.projectileCooldownTimer = reader.ReadPackedFloatDelta(baseline.projectileCooldownTimer, compressionModel);
            else
                snapshot.projectileCooldownTimer = baseline.projectileCooldownTimer;
            if ((changeMask & (1u<<2)) != 0)
                snapshot.isAboveWater = reader.ReadPackedUIntDelta(baseline.isAboveWater, compressionModel);
            else
                snapshot.isAboveWater = baseline.isAboveWater;
        }

        /// <summary>
        /// Builds the registration record on the first successful call; after that it returns a
        /// copy of the cached static.
        /// </summary>
        static internal GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // The sizes come from UnsafeUtility, so they follow the current struct layouts.
                // SendMask includes both predicted and interpolated clients.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770,
                    ComponentType = ComponentType.ReadWrite<SnakeBossCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<SnakeBossCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients | GhostSendType.OnlyInterpolatedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 11811076192434693660,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0; // Protect against invalid component sizes
                // The flag takes SetupFunctionPointers' result, so if that returns false the next
                // call builds the record again.
                s_StateInitialized = ComponentSerializationHelper<SnakeBossCD, Snapshot, SnakeBossCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Casts the raw pointers to SnakeBossCD and Snapshot and forwards them to
        /// CopyFromSnapshotGenerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<SnakeBossCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask must be written before SerializeGenerated runs, because that method reads
            // it back from changeMaskData.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning TypeCast's ref result to a var copies baseline0. Prediction therefore
            // edits a local and leaves the stored baseline unchanged.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Both the change mask and the deltas are computed against the predicted baseline
            // rather than baseline0.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        /// <summary>
        /// The explicit interface members only forward to the public methods above, so calls
        /// through IGhostSerializer behave the same as direct calls.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline) =>
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);

        /// <summary>
        /// Cache shared by every GetState call; s_State holds a usable record only once
        /// s_StateInitialized is true.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
    }
}
