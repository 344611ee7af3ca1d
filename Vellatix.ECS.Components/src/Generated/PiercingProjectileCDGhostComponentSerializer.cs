/*
 * Sends the two int fields of PiercingProjectileCD over the network for Unity NetCode ghosts. On
 * the sending side, component values are copied into a flat Snapshot struct, and each snapshot is
 * then delta-encoded against a baseline using a two-bit change mask. On the receiving side, the
 * snapshot is rebuilt from that mask plus the baseline and copied back into the component. Public
 * methods take raw pointers, reinterpret them as typed refs with TypeCast and forward to private
 * typed helpers; the explicit interface members forward to those public methods. GetState builds
 * the runtime description once and keeps it in static fields shared by every instance.
 */
using Vellatix.ECS.Components;
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct PiercingProjectileCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// There is one bit per replicated field: bit 0 (value 1) is currentPiercedEnemiesCount and
        /// bit 1 (value 2) is piercesEnemiesAmount. The mask helpers pass the literal 2 rather than
        /// this constant, so adding a field means updating both this value and each of those calls.
        /// </summary>
        private const int ChangeMaskBits = 2;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <summary>
        /// Set from the result of SetupFunctionPointers, so if that setup reports failure the next
        /// GetState call builds the state again.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Wire-side copy of the component; its size gives SizeInSnapshot and SnapshotSize, and
        /// both ints are stored unchanged with no quantization.
        /// </summary>
        public struct Snapshot
        {
            public int currentPiercedEnemiesCount;
            public int piercesEnemiesAmount;
        }
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<PiercingProjectileCDGhostComponentSerializer.Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint component)
        {
            // TypeCast reinterprets the raw addresses, so snapshot must point at a buffer of at
            // least SizeInSnapshot bytes and component must point at a PiercingProjectileCD.
            CopyToSnapshotGenerated(serializerState, ref GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshot), GhostComponentSerializer.TypeCast<PiercingProjectileCD>(component));
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref PiercingProjectileCDGhostComponentSerializer.Snapshot snapshot, in PiercingProjectileCD component)
        {
            // Each field is copied as-is; the delta and change-mask logic later compares these
            // snapshot values, not the component.
            snapshot.currentPiercedEnemiesCount = component.currentPiercedEnemiesCount;
            snapshot.piercesEnemiesAmount = component.piercesEnemiesAmount;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PiercingProjectileCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in PiercingProjectileCDGhostComponentSerializer.Snapshot snapshotBefore, in PiercingProjectileCDGhostComponentSerializer.Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read, and the interpolation factors and snapshotAfter are
            // ignored. For example, before=2, after=3 and factor 0.5 give 2, so the values step
            // from snapshot to snapshot instead of blending.
            component.currentPiercedEnemiesCount = snapshotBefore.currentPiercedEnemiesCount;
            component.piercesEnemiesAmount = snapshotBefore.piercesEnemiesAmount;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref PiercingProjectileCD component, in PiercingProjectileCD backup)
        {
            // Both fields are overwritten from the backup copy, undoing any change made to the
            // component since that backup was taken.
            component.currentPiercedEnemiesCount = backup.currentPiercedEnemiesCount;
            component.piercesEnemiesAmount = backup.piercesEnemiesAmount;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref PiercingProjectileCDGhostComponentSerializer.Snapshot snapshot, in PiercingProjectileCDGhostComponentSerializer.Snapshot baseline1, in PiercingProjectileCDGhostComponentSerializer.Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // PredictInt works from the two older baselines to produce the value for this field,
            // and the result replaces the field in the snapshot passed by ref. Each field is
            // predicted on its own.
            snapshot.currentPiercedEnemiesCount = predictor.PredictInt(snapshot.currentPiercedEnemiesCount, baseline1.currentPiercedEnemiesCount, baseline2.currentPiercedEnemiesCount);
            snapshot.piercesEnemiesAmount = predictor.PredictInt(snapshot.piercesEnemiesAmount, baseline1.piercesEnemiesAmount, baseline2.piercesEnemiesAmount);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in PiercingProjectileCDGhostComponentSerializer.Snapshot snapshot, in PiercingProjectileCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            // Bit 0 is set only when the count differs from the baseline. For example, snapshot
            // {3,5} against baseline {2,5} gives mask 1.
            uint changeMask = (uint)(snapshot.currentPiercedEnemiesCount != baseline.currentPiercedEnemiesCount ? 1 : 0);
            // Bit 1 is ORed in when piercesEnemiesAmount differs. In the example above the mask
            // stays 1; if both fields differed it would be 3.
            changeMask |= (uint)(snapshot.piercesEnemiesAmount != baseline.piercesEnemiesAmount ? 2 : 0);
            // Stores the 2 mask bits at startOffset in changeMaskData, where SerializeGenerated
            // and the receiving side look for them.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 2);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in PiercingProjectileCDGhostComponentSerializer.Snapshot snapshot, in PiercingProjectileCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bits written by CalculateChangeMaskGenerated, so that method must run
            // first, as Serialize does. A field whose bit is clear writes nothing at all to the
            // stream.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 2);
            if (((changeMask & 0x1) != 0))
            {
                // Writes the count as a packed delta against the baseline value. With 3 against 2,
                // only the difference is encoded.
                writer.WritePackedIntDelta(snapshot.currentPiercedEnemiesCount, baseline.currentPiercedEnemiesCount, compressionModel);
            }
            if (((changeMask & 0x2) != 0))
            {
                writer.WritePackedIntDelta(snapshot.piercesEnemiesAmount, baseline.piercesEnemiesAmount, compressionModel);
            }
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in PiercingProjectileCDGhostComponentSerializer.Snapshot snapshot, in PiercingProjectileCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Unlike Serialize, this builds the mask while writing, in one pass, and stores it
            // only after both fields are written.
            uint changeMask = (uint)(snapshot.currentPiercedEnemiesCount != baseline.currentPiercedEnemiesCount ? 1 : 0);
            if (((changeMask & 0x1) != 0))
            {
                writer.WritePackedIntDelta(snapshot.currentPiercedEnemiesCount, baseline.currentPiercedEnemiesCount, compressionModel);
            }
            changeMask |= (uint)(snapshot.piercesEnemiesAmount != baseline.piercesEnemiesAmount ? 2 : 0);
            if (((changeMask & 0x2) != 0))
            {
                writer.WritePackedIntDelta(snapshot.piercesEnemiesAmount, baseline.piercesEnemiesAmount, compressionModel);
            }
            // Stores the bits in the same layout and at the same offset as
            // CalculateChangeMaskGenerated, so the deserializer reads them the same way whichever
            // path wrote them.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 2);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref PiercingProjectileCDGhostComponentSerializer.Snapshot snapshot, in PiercingProjectileCDGhostComponentSerializer.Snapshot baseline)
        {
            // Mirrors SerializeGenerated: fields are read in the same order and under the same
            // bits. The baseline must match the one the writer used, or the decoded values are
            // wrong.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 2);
            if ((changeMask & 0x1) != 0)
            {
                // Decodes the packed delta and adds it back onto the baseline value.
                snapshot.currentPiercedEnemiesCount = reader.ReadPackedIntDelta(baseline.currentPiercedEnemiesCount, compressionModel);
            }
            else
            {
                // An unchanged field takes the baseline value, so every snapshot field is filled
                // whether or not it was sent.
                snapshot.currentPiercedEnemiesCount = baseline.currentPiercedEnemiesCount;
            }
            if ((changeMask & 0x2) != 0)
            {
                snapshot.piercesEnemiesAmount = reader.ReadPackedIntDelta(baseline.piercesEnemiesAmount, compressionModel);
            }
            else
            {
                snapshot.piercesEnemiesAmount = baseline.piercesEnemiesAmount;
            }
        }
        /// <summary>
        /// Builds the state lazily on first call and returns the cached copy after that; the cache
        /// is static, so every instance and system calling this shares it.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // Describes the component to the NetCode runtime. The sizes come from the
                // component and Snapshot structs, the mask width from ChangeMaskBits, and the send
                // mask covers both interpolated and predicted clients. The hash constants are
                // fixed values.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 15715212353518195692UL,
                    ComponentType = ComponentType.ReadWrite<PiercingProjectileCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<PiercingProjectileCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<PiercingProjectileCDGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = PiercingProjectileCDGhostComponentSerializer.ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients | GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 17259081973800386322UL,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A component type with no data reports size 0 here, even though SizeOf alone
                // would not give 0.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The cached state is reused only when function pointer setup returns true;
                // otherwise the fields are filled in again on the next call.
                s_StateInitialized = ComponentSerializationHelper<PiercingProjectileCD, PiercingProjectileCDGhostComponentSerializer.Snapshot, PiercingProjectileCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] nint snapshotBefore, [NoAlias][ReadOnly] nint snapshotAfter)
        {
            // Both snapshot pointers are passed on, though the typed helper reads only
            // snapshotBefore.
            CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<PiercingProjectileCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshotBefore), GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The order matters: the mask must be in changeMaskData before SerializeGenerated
            // reads it to decide which fields to write.
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshot), GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshot), GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Single-pass variant: the mask calculation and the writes happen together inside the
            // typed helper.
            SerializeCombinedGenerated(GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshot), GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline0, [NoAlias][ReadOnly] nint baseline1, [NoAlias][ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local value, so the prediction below changes only this copy
            // and never the caller's baseline buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(baseline1), GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(baseline2), ref predictor);
            // The change mask and deltas are taken against the predicted baseline instead of
            // baseline0, so decoding needs that same predicted baseline to get the right values
            // back.
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint baseline)
        {
            // Reinterprets the pointers and fills the snapshot in place, based on the baseline and
            // the mask bits at startOffset.
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(snapshot), GhostComponentSerializer.TypeCast<PiercingProjectileCDGhostComponentSerializer.Snapshot>(baseline));
        }
        /// <summary>
        /// Each interface member forwards to the public method of the same name, so calls made
        /// through IGhostSerializer follow the same inlined path.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
        {
            CopyToSnapshot(serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }

        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline,  changeMaskData, startOffset,ref writer, compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.Serialize(nint snapshot, nint baseline,  nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline,  changeMaskData, startOffset,ref writer, compressionModel);
        }
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot,  nint baseline)
        {
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
