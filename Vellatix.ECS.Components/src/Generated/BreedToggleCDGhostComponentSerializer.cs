/*
 * Converts the single bool of BreedToggleCD to and from a one-field Snapshot for Unity Netcode
 * ghost replication, storing it as 1u or 0u. The public entry points reinterpret raw pointers with
 * TypeCast and forward to private helpers. CopyToSnapshot and CopyFromSnapshot move the value
 * between component and snapshot. Serialize first stores a one-bit change mask and then reads that
 * bit back to decide whether to write a packed delta, and Deserialize reads it the same way.
 * SerializeWithPredictedBaseline builds a predicted baseline from three older snapshots before
 * taking the same path, and GetState builds the registration State once and caches it in static
 * fields.
 */
using System.Runtime.CompilerServices;
using AOT;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using UnityEngine.Scripting;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct BreedToggleCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Wire and snapshot layout for the component; its size feeds both SizeInSnapshot and the
        /// SnapshotSize reported by GetState.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// 1 when breeding is disabled, 0 otherwise; kept as a uint so it can go through packed
            /// uint deltas and the int predictor.
            /// </summary>
            public uint breedingDisabled;
        }
        /// <summary>
        /// One bit covers the only field; every mask read and write below uses width 1 at
        /// startOffset + 0, so adding a field means changing this count and those offsets together.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Set only from SetupFunctionPointers' return value, so a false result makes the next
        /// GetState call build the state again.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]nint snapshot, [NoAlias, ReadOnly]nint component)
        {
            // TypeCast reinterprets the raw addresses, so the caller must pass memory laid out as
            // Snapshot and BreedToggleCD respectively.
            CopyToSnapshotGenerated(serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<BreedToggleCD>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in BreedToggleCD component)
        {
            // Example: breedingDisabled true is stored as 1u, false as 0u.
            snapshot.breedingDisabled = component.breedingDisabled ? 1u : 0u;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref BreedToggleCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read and any nonzero value counts as true; for a bool the
            // interpolation factors and snapshotAfter have no effect, so the value switches at
            // once rather than blending.
            component.breedingDisabled = snapshotBefore.breedingDisabled != 0;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref BreedToggleCD component, in BreedToggleCD backup)
        {
            // Puts the backed-up flag back into the live component.
            component.breedingDisabled = backup.breedingDisabled;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The value is cast to int for PredictInt and back to uint; the result replaces the
            // copy of baseline0 in the caller and becomes the baseline that the mask and delta are
            // measured against.
            snapshot.breedingDisabled = (uint)predictor.PredictInt((int) snapshot.breedingDisabled, (int) baseline1.breedingDisabled, (int) baseline2.breedingDisabled);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset)
        {
            // Example: snapshot 1 against baseline 0 gives mask 1; equal values give 0 and nothing
            // is written for this component.
            var changeMask = (snapshot.breedingDisabled != baseline.breedingDisabled) ? 1u : 0u;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated just stored, so Serialize and
            // SerializeWithPredictedBaseline must run that method first or a stale bit decides
            // what is written.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if((changeMask & (1 << 0)) != 0)
            {
                // The delta is taken against the given baseline, so the reader must use the same
                // baseline and compression model to rebuild the value.
                writer.WritePackedUIntDelta(snapshot.breedingDisabled, baseline.breedingDisabled, compressionModel);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask is computed here instead of being read back, the data is written, and only
            // then is the bit stored, so Serialize's separate mask pass is not needed on this
            // path.
            var changeMask = (snapshot.breedingDisabled != baseline.breedingDisabled) ? 1u : 0u;
            if((changeMask & (1 << 0)) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.breedingDisabled, baseline.breedingDisabled, compressionModel);
            }
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if((changeMask & (1 << 0)) != 0)
            {
                // Mirrors the write: the delta is applied to the same baseline used when writing.
                snapshot.breedingDisabled = reader.ReadPackedUIntDelta(baseline.breedingDisabled, compressionModel);
            }
            else
            {
                // With the bit clear nothing was written for this field, so the baseline value is
                // copied to keep the snapshot complete.
                snapshot.breedingDisabled = baseline.breedingDisabled;
            }
        }

        /// <summary>
        /// Returns the cached State, building it only while s_StateInitialized is false; the hash
        /// values are carried as they stand.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State{
                    GhostFieldsHash = 16573961985553786854ul,
                    ComponentType = ComponentType.ReadWrite<BreedToggleCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<BreedToggleCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 1656235020325864606ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };

                // Zero-sized component types report a size of 0 instead of the SizeOf result.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Registers the serializer's function pointers into s_State; only a true result
                // stops later calls from rebuilding.
                s_StateInitialized = ComponentSerializationHelper<BreedToggleCD, Snapshot, BreedToggleCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<BreedToggleCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref returned by TypeCast to a var copies the struct, so prediction
            // changes only this local and never the memory behind baseline0.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The mask and the written delta are both relative to the predicted baseline instead
            // of baseline0.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members only forward to the public methods of the same name.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]nint snapshot, [NoAlias, ReadOnly]nint component) => CopyToSnapshot(serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter) => CopyFromSnapshot(serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0,baseline1,baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline) => Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
