/*
 * Moves the EffectiveVelocityCD velocity vector between the live component and its network
 * snapshot, and delta-encodes it against a baseline for sending and receiving. CopyToSnapshot
 * splits the float2 into two floats. The serialize methods compare those floats with a baseline,
 * record one change bit and write both components only when that bit is set. Deserialize mirrors
 * this by reading or copying both components together, and CopyFromSnapshot rebuilds the vector.
 * GetState lazily builds and caches a static registration record.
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
    public unsafe partial struct EffectiveVelocityCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// A single mask bit covers the whole vector, so x and y are always sent or skipped
        /// together.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Snapshot layout is the float2 split into two floats, x first and then y.
        /// </summary>
        public struct Snapshot
        {
            public float        Value_x;
            public float        Value_y;
        }
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Bytes reserved per snapshot, equal to the size of two floats as laid out in Snapshot.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Reinterprets the raw pointers at offset 0 as Snapshot and EffectiveVelocityCD, so the
        /// memory behind them must have those layouts.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component)
            => CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot,0), in GhostComponentSerializer.TypeCast<EffectiveVelocityCD>(component,0));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in EffectiveVelocityCD component)
        {
            snapshot.Value_x = component.Value.x;
            snapshot.Value_y = component.Value.y;
        }
        /// <summary>
        /// Reads only snapshotBefore; the interpolation factors and snapshotAfter are ignored, so
        /// the velocity takes the earlier snapshot's value without blending.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref EffectiveVelocityCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.Value = new float2(snapshotBefore.Value_x, snapshotBefore.Value_y);
        }
        /// <summary>
        /// Copies both components from a saved component back onto the live one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref EffectiveVelocityCD component, in EffectiveVelocityCD backup)
        {
            component.Value.x = backup.Value.x;
            component.Value.y = backup.Value.y;
        }
        /// <summary>
        /// No field is predicted here, so in SerializeWithPredictedBaseline the predicted baseline
        /// stays equal to the baseline0 copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        /// <summary>
        /// Sets bit 0 if either component differs. For example, the snapshot (1.5, 2) against the
        /// baseline (1.5, 3) gives mask 1, and identical vectors give mask 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            uint changeMask = (snapshot.Value_x != baseline.Value_x) ? 1u : 0;
            // This ORs an unshifted 1u, so the y comparison lands on the same bit 0 as x.
            changeMask |= (snapshot.Value_y != baseline.Value_y) ? 1u : 0;
            // Stores the single bit at startOffset in the shared mask buffer, where
            // SerializeGenerated and DeserializeGenerated read it back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads the bit that CalculateChangeMaskGenerated stored, so that method must run
            // first with the same buffer and offset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // With mask 1, both float deltas are written in the order x then y; with mask 0,
            // nothing is written for this component.
            if ((changeMask & ((1<<0))) != 0)
                writer.WritePackedFloatDelta(snapshot.Value_x, baseline.Value_x, compressionModel);
            if ((changeMask & ((1<<0))) != 0)
                writer.WritePackedFloatDelta(snapshot.Value_y, baseline.Value_y, compressionModel);
        }
        /// <summary>
        /// One-pass variant: it builds the bit from both comparisons, writes the flagged deltas and
        /// stores the mask last.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = (snapshot.Value_x != baseline.Value_x) ? 1u : 0;
            changeMask |= (snapshot.Value_y != baseline.Value_y) ? 1u : 0;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.Value_x, baseline.Value_x, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.Value_y, baseline.Value_y, compressionModel);
            // The mask must be stored at startOffset even though it is written after the data,
            // because the reader relies on it to know whether the two floats follow.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        /// <summary>
        /// When bit 0 is set, it reads the x delta and then the y delta against the baseline. When
        /// the bit is clear, it copies both components from the baseline, so the resulting snapshot
        /// is always fully populated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);

            if ((changeMask & ((1<<0))) != 0)
                snapshot.Value_x = reader.ReadPackedFloatDelta(baseline.Value_x, compressionModel);
            else
                snapshot.Value_x = baseline.Value_x;
            if ((changeMask & ((1<<0))) != 0)
                snapshot.Value_y = reader.ReadPackedFloatDelta(baseline.Value_y, compressionModel);
            else
                snapshot.Value_y = baseline.Value_y;
        }

        /// <summary>
        /// Static cache shared by every instance of this serializer type, filled on the first
        /// successful GetState call.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Builds the registration record once, giving the hashes, sizes, mask width and send
        /// settings for this component, and returns the cached copy on later calls.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 11342400511440436430ul,
                    ComponentType = ComponentType.ReadWrite<EffectiveVelocityCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<EffectiveVelocityCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<EffectiveVelocityCDGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.Client|GhostPrefabType.Server,
                    SendMask = GhostSendType.AllClients|GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 1124623906377178334ul,
                    SerializationStrategyIndex=-1,
                    SerializesEnabledBit=0,
                };
                // Zero-sized component types report a component size of 0.
                if (s_State.ComponentType.IsZeroSized) s_State.ComponentSize = 0;
                // The flag stores the setup result, so a false return leaves the state to be
                // rebuilt on the next call.
                s_StateInitialized = ComponentSerializationHelper<EffectiveVelocityCD, EffectiveVelocityCDGhostComponentSerializer.Snapshot, EffectiveVelocityCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<EffectiveVelocityCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        /// <summary>
        /// Computes the change mask first and then writes the flagged fields; the order of the two
        /// calls is required because SerializeGenerated reads the mask back.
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
            // `var` takes a value copy of baseline0, so the prediction step cannot change
            // baseline0's memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // Because PredictDeltaGenerated leaves the copy unchanged, this compares against
            // baseline0's values, and baselines 1 and 2 have no effect on the output.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        /// <summary>
        /// The explicit interface members forward to the public methods, so interface calls and
        /// direct calls share one implementation.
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
