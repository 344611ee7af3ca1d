/*
 * Replicates a component that holds one int, Value, as a one-field snapshot with a single
 * change-mask bit. CopyToSnapshot copies the value into a Snapshot. Serialize first records in the
 * change mask whether the value differs from the baseline, then writes a packed delta only when
 * that bit is set. Deserialize reads the bit back and either decodes the delta or copies the
 * baseline. SerializeWithPredictedBaseline follows the same path against a baseline extrapolated
 * from three others, SerializeCombined computes and stores the bit while writing, and GetState
 * caches the per-type description in static fields.
 */
using System.Runtime.CompilerServices;
using Vellatix.ECS.Components;
using Unity.Collections;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct CoinAmountCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Holds one int copied straight from CoinAmountCD.Value, so SizeInSnapshot comes to 4
        /// bytes.
        /// </summary>
        public struct Snapshot
        {
            public int Value;
        }
        
        /// <summary>
        /// One bit, at startOffset in the shared change-mask buffer, set when Value differs from
        /// the baseline.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]nint snapshot, [NoAlias, ReadOnly]nint component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<CoinAmountCD>(component,0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in CoinAmountCD component)
        {
            // Copied without scaling or quantization, so the full int range is kept.
            snapshot.Value = component.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref CoinAmountCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Takes the value from snapshotBefore and ignores snapshotAfter and both interpolation
            // factors, so the value steps from one snapshot to the next instead of blending. For
            // example, before 10, after 20 and a factor of 0.5 gives 10.
            component.Value = snapshotBefore.Value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref CoinAmountCD component, in CoinAmountCD backup)
        {
            // Restores the single replicated field from the backup copy.
            component.Value = backup.Value;
        }

        /// <summary>
        /// True because Value is replicated. SizeInSnapshot is the size of the one-int Snapshot.
        /// </summary>
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Replaces the value in the local copy of baseline0 with the predictor's estimate
            // built from it, baseline1 and baseline2. The result only serves as the reference
            // point for the delta and is not itself sent.
            snapshot.Value = predictor.PredictInt(snapshot.Value, baseline1.Value, baseline2.Value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset)
        {
            // Any difference sets the bit. For example, snapshot 150 against baseline 100 gives 1,
            // while 100 against 100 gives 0 and nothing is written for this field.
            uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0u;
            // Writes exactly one bit at startOffset, so ChangeMaskBits has to stay 1 to match.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored, so the mask has to be
            // calculated first, as Serialize and SerializeWithPredictedBaseline do.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1 << 0)) != 0)
            {
                // Writes the value relative to the baseline using the compression model. With 150
                // against 100, the quantity encoded is the difference of 50.
                writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
            }
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the bit inline instead of reading changeMaskData, so this path does not
            // depend on an earlier mask calculation.
            uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0u;

            if ((changeMask & (1 << 0)) != 0)
            {
                writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
            }
            // The bit is stored after the value is written; nothing in this method reads it back,
            // so the order does not change the result.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Reads the single bit the sender stored at startOffset, so sender and receiver must
            // agree on startOffset and ChangeMaskBits.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1<<0)) != 0)
            {
                // Decodes the delta against the baseline; for example, a stored difference of 50
                // against baseline 100 yields 150.
                snapshot.Value = reader.ReadPackedIntDelta(baseline.Value, compressionModel);
            }
            else
            {
                // An unset bit means the value did not change, so the baseline value is copied and
                // the stream is not read.
                snapshot.Value = baseline.Value;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<CoinAmountCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A value copy, so PredictDeltaGenerated changes only this local and the memory at
            // baseline0 stays untouched.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // Both the mask and the delta are taken against the prediction instead of baseline0.
            // When the prediction equals the new value, the bit is cleared and nothing is written.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// Explicit interface members forward unchanged to the public methods.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }

#pragma warning disable CS0162
        /// <summary>
        /// This flag and the cached description are static, so all callers of GetState share them.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Returns the cached description, building it on the first call or after any call where
        /// SetupFunctionPointers returned false, because the flag takes that return value.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (s_StateInitialized == false)
            {
                // SendMask includes all clients as well as predicted ones. SerializesEnabledBit is
                // 0, so the enabled state is not part of this component's replication.
                s_State = new GhostComponentSerializer.State {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<CoinAmountCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<CoinAmountCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.InterpolatedClient|GhostPrefabType.PredictedClient|GhostPrefabType.Server,
                    SendMask = GhostSendType.OnlyPredictedClients|GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.SendToOwner | SendToOwnerType.SendToNonOwner,
                    VariantHash = 12773381857523351132,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // ComponentSize becomes 0 only for a zero-sized type. SnapshotSize, unlike in an
                // empty-snapshot serializer, keeps the size of the one-int Snapshot.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Passes s_State by reference only after every field is set. The returned flag
                // decides whether later calls reuse the cache.
                s_StateInitialized = ComponentSerializationHelper<CoinAmountCD, Snapshot, CoinAmountCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // Returned even when setup failed, in which case the next call builds it again.
            return s_State;
        }
#pragma warning restore 162
    }
}
