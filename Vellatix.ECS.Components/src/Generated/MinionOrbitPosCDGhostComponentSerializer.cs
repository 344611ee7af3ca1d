/*
 * Delta-encodes MinionOrbitPosCD, a float smoothIndex and an int index, for Unity NetCode ghost
 * replication. Each field has its own change bit: bit 0 for smoothIndex and bit 1 for index. The
 * serialize paths set these bits in the shared change-mask buffer at startOffset and write only
 * the fields that changed. Deserialize reads the bits and either decodes a delta or copies the
 * baseline value, and CopyFromSnapshot writes the result into the component. The
 * predicted-baseline path extrapolates index from two older baselines before comparing, and
 * GetState builds the registration record and caches it in static fields.
 */
#pragma warning disable 219

using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Burst;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct MinionOrbitPosCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Snapshot layout whose fields match the component one for one. SizeInSnapshot and
        /// GetState both take their size from this struct.
        /// </summary>
        public struct Snapshot
        {
            public float smoothIndex;
            public int index;
        }
        /// <summary>
        /// Two bits, one per field, so smoothIndex and index are sent independently.
        /// </summary>
        private const int ChangeMaskBits = 2;

        public int ChangeMaskSizeInBits => ChangeMaskBits;

        public bool HasGhostFields => true;

        public int SizeInSnapshot => UnsafeUtility.SizeOf<MinionOrbitPosCDGhostComponentSerializer.Snapshot>();

        /// <summary>
        /// Casts the raw pointers and copies both fields from the component into the snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component)
            => CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<MinionOrbitPosCD>(component));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in MinionOrbitPosCD component)
        {
            snapshot.smoothIndex = (component.smoothIndex);
            snapshot.index = (component.index);
        }

        /// <summary>
        /// Reads snapshotBefore only. The interpolation factors and snapshotAfter are ignored, so
        /// smoothIndex is not blended between the two snapshots but set to the older value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref MinionOrbitPosCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.smoothIndex = snapshotBefore.smoothIndex;
            component.index = snapshotBefore.index;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref MinionOrbitPosCD component, in MinionOrbitPosCD backup)
        {
            component.smoothIndex = (backup.smoothIndex);
            component.index = (backup.index);
        }
        /// <summary>
        /// Replaces the index in the working copy of baseline0 with a value GhostDeltaPredictor
        /// extrapolates from baseline1 and baseline2. smoothIndex is left as it was in baseline0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.index = predictor.PredictInt(snapshot.index, baseline1.index, baseline2.index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            // Bit 0 is set when smoothIndex differs. A NaN on either side always compares unequal,
            // so it is always marked as changed.
            uint changeMask = (snapshot.smoothIndex != baseline.smoothIndex ? 1u : 0u);

            // Bit 1 is set when index differs. Example: smoothIndex unchanged and index going from
            // 3 to 5 gives 0 | (1 << 1) = 2, so only index is written.
            changeMask |= (snapshot.index != baseline.index ? 1u : 0u) << 1;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Takes the bits that CalculateChangeMaskGenerated stored, so that method must run
            // first with the same buffer and offset.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // smoothIndex is written before index. DeserializeGenerated reads the stream in that
            // same order, so the two must stay aligned.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.smoothIndex, baseline.smoothIndex, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.index, baseline.index, compressionModel);
        }

        /// <summary>
        /// Tests and writes each field in turn, then stores the finished mask once both bits are
        /// known. The result matches Serialize's output for the same inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = (snapshot.smoothIndex != baseline.smoothIndex ? 1u : 0u);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.smoothIndex, baseline.smoothIndex, compressionModel);

            // The mask is only ORed into, so the smoothIndex bit from the first test is kept when
            // the index bit is added.
            changeMask |= (snapshot.index != baseline.index ? 1u : 0u) << 1;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.index, baseline.index, compressionModel);
            // Writes both bits into the shared buffer only after the stream writes, so the
            // receiver sees a mask that matches what was written.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        /// <summary>
        /// Each field is decoded only when its bit is set. Otherwise it is copied from the baseline
        /// and nothing is read from the stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.smoothIndex = reader.ReadPackedFloatDelta(baseline.smoothIndex, compressionModel);
            else
                snapshot.smoothIndex = baseline.smoothIndex;
            // With mask 2 from the earlier example, smoothIndex comes straight from the baseline
            // and index is read as a packed int delta on baseline.index 3, giving back 5.
            if ((changeMask & (1 << 1)) != 0)
                snapshot.index = reader.ReadPackedIntDelta(baseline.index, compressionModel);
            else
                snapshot.index = baseline.index;
        }


        /// <summary>
        /// Cache shared by all GetState calls. The flag takes SetupFunctionPointers' return value,
        /// so the record is rebuilt on each call until that returns true.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Builds the MinionOrbitPosCD registration record with sizes, mask width and send
        /// settings, attaches this serializer's function pointers through
        /// ComponentSerializationHelper, and returns a copy of the cached record.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                    {
                        GhostFieldsHash = 15715212353518195692, ComponentType = ComponentType.ReadWrite<Vellatix.ECS.Components.MinionOrbitPosCD>()
                        , ComponentSize = UnsafeUtility.SizeOf<Vellatix.ECS.Components.MinionOrbitPosCD>()
                            , SnapshotSize = UnsafeUtility.SizeOf<MinionOrbitPosCDGhostComponentSerializer.Snapshot>()
                            , ChangeMaskBits = ChangeMaskBits
                                , PrefabType = GhostPrefabType.All
                                            , SendMask = GhostSendType.AllClients
                                            , SendToOwner = SendToOwnerType.All
                                , VariantHash = 13246664534886154602
                                , SerializationStrategyIndex = -1
                                , SerializesEnabledBit =  0
                                       };

                // For zero-sized component types the stored size is forced to 0.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                s_StateInitialized = ComponentSerializationHelper<Vellatix.ECS.Components.MinionOrbitPosCD, Snapshot, MinionOrbitPosCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<MinionOrbitPosCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        /// <summary>
        /// Computes the change mask before SerializeGenerated, which reads its bits back from the
        /// buffer rather than comparing again.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The local copy of baseline0 is the only thing PredictDeltaGenerated changes, so the
            // baseline buffers themselves stay untouched.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Compares against the predicted baseline. If the extrapolated index matches the real
            // index, bit 1 stays clear and no index data is written.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Casts raw memory and forwards to DeserializeGenerated, which writes the decoded fields
        /// into the snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        /// <summary>
        /// Explicit IGhostSerializer members from here on only forward to the public methods of the
        /// same name.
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
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        }

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
