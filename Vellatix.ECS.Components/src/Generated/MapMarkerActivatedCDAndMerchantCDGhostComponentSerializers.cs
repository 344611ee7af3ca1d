/*
 * Two network serializers, one for MapMarkerActivatedCD and one for MerchantCD, each turn a
 * component's boolean fields into a Snapshot of uint flags and back. CopyToSnapshot fills a
 * Snapshot from the component. Serialize or SerializeCombined compares that Snapshot with a
 * baseline, records one change-mask bit per field, and writes only the flagged fields as packed
 * deltas. Deserialize reads the same bits in the same field order and rebuilds the Snapshot,
 * taking the baseline value for unflagged fields. CopyFromSnapshot then turns the flags back into
 * bools. GetState builds each type's serializer description once, caches it in static fields and
 * returns the cached copy on later calls.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Vellatix.UnityExtensions;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Transforms;


namespace Vellatix.ECS.Components.Generated
{
#region MapMarkerActivatedCDGhostComponentSerializer

    [BurstCompile]
    public partial struct MapMarkerActivatedCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// One change-mask bit per replicated field: bit 0 tracks Value and bit 1 tracks Hidden.
        /// The count must match the number of fields that CalculateChangeMaskGenerated and
        /// DeserializeGenerated test.
        /// </summary>
        private const int ChangeMaskBits = 2;
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        /// <summary>
        /// Set only after SetupFunctionPointers returns true, so a failed setup is retried on the
        /// next GetState call.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Cached description shared by every caller of GetState for this component type.
        /// </summary>
        private static GhostComponentSerializer.State s_State;
        public bool HasGhostFields => true;
        /// <summary>
        /// Two uint fields, so each snapshot slot for this component takes 8 bytes.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // TypeCast reinterprets the raw pointers as references, so snapshot must point to
            // Snapshot-sized memory and component to a MapMarkerActivatedCD.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot),
                                            in GhostComponentSerializer.TypeCast<MapMarkerActivatedCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            // The generated copy reads only snapshotBefore; snapshotAfter and both interpolation
            // factors are passed along but not used for these flag fields.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<MapMarkerActivatedCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask must be stored first, because SerializeGenerated does not compare fields
            // itself but reads the bits back from changeMaskData at the same startOffset.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Does the comparison and the writing in one pass; the resulting mask is stored only
            // after the values are written.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Declared with var rather than ref var, so this is a copy: the prediction below
            // changes only the local copy, never the baseline0 buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // After this call the delta is taken against the predicted values rather than against
            // baseline0 itself.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            // Unchanged fields are filled from baseline, so baseline must be the same snapshot the
            // sender compared against.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members all forward to the public methods of the same name, so
        /// interface calls follow the same paths as direct calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in MapMarkerActivatedCD component)
        {
            // Each bool becomes 0 or 1 so it can go through the packed uint delta writers.
            snapshot.Value = (uint)(component.Value ? 1 : 0);
            snapshot.Hidden = (uint)(component.Hidden ? 1 : 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref MapMarkerActivatedCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Any nonzero flag reads back as true, so a decoded value of 2 would still give true.
            component.Value = snapshotBefore.Value != 0;
            component.Hidden = snapshotBefore.Hidden != 0;
        }

        /// <summary>
        /// Restoring a component from the backup state, used mainly when we need to perform a prediction rollback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref MapMarkerActivatedCD component, in MapMarkerActivatedCD backup)
        {
            // Copies each replicated field from the backup into the live component.
            component.Value = backup.Value;
            component.Hidden = backup.Hidden;
        }

        /// <summary>
        /// Predicts a snapshot based on 2 baseline snapshots.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The flags are cast to int for PredictInt and back to uint; for 0 and 1 both casts
            // keep the value unchanged.
            snapshot.Value = (uint)predictor.PredictInt((int)snapshot.Value, (int)baseline1.Value, (int)baseline2.Value);
            snapshot.Hidden = (uint)predictor.PredictInt((int)snapshot.Hidden, (int)baseline1.Hidden, (int)baseline2.Hidden);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // For example, if Value went from 0 to 1 and Hidden stayed the same, the mask is 1; if
            // both changed, the mask is 3.
            uint changeMask = (snapshot.Value != baseline.Value ? 1u << (0) : 0);
            changeMask |= (snapshot.Hidden != baseline.Hidden ? 1u << (1) : 0);
            // Stores only the low ChangeMaskBits bits at startOffset, so each component in the
            // shared mask buffer keeps its own bit range.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bits that CalculateChangeMaskGenerated stored, so the two must use
            // the same offset and bit count.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Fields are written in a fixed order, Value then Hidden, and DeserializeGenerated
            // reads them in that same order. Reordering only one side would shift every later
            // read.
            if ((changeMask & (1u<<(0))) != 0)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
            if ((changeMask & (1u<<(1))) != 0)
                writer.WritePackedUIntDelta(snapshot.Hidden, baseline.Hidden, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        /// <summary>
        /// Has the same output as Serialize, but it builds the mask while writing and does not read
        /// it back from the buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Bit 0 is tested right after it is set, so Value is written before Hidden is even
            // compared.
            uint changeMask = (snapshot.Value != baseline.Value ? 1u << (0) : 0);
            if ((changeMask & (1u<<(0))) != 0)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
            // The or keeps bit 0, so the final mask holds both results; for example, a changed
            // Hidden alone gives a mask of 2.
            changeMask |= (snapshot.Hidden != baseline.Hidden ? 1u << (1) : 0);
            if ((changeMask & (1u<<(1))) != 0)
                writer.WritePackedUIntDelta(snapshot.Hidden, baseline.Hidden, compressionModel);
            // The mask is stored last, after both values are in the stream, but at the same offset
            // the non-combined path uses.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline) =>
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);

        /// <summary>
        /// Reverses SerializeGenerated: for each bit set, a delta is read against the baseline; for
        /// each bit clear, the baseline value is copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot,
                                                 in Snapshot baseline)
        {
            // This mask reaches the receiver separately from the field values, which is why only
            // flagged fields are present in the stream.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u<<(0))) != 0)
                snapshot.Value = reader.ReadPackedUIntDelta(baseline.Value, compressionModel);
            else
                snapshot.Value = baseline.Value;
            if ((changeMask & (1u<<(1))) != 0)
                snapshot.Hidden = reader.ReadPackedUIntDelta(baseline.Hidden, compressionModel);
            else
                snapshot.Hidden = baseline.Hidden;
        }

        /// <summary>
        /// Builds the description on the first successful call and returns the cached copy
        /// afterwards. The returned struct is a value copy of s_State.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            // A plain static flag guards the setup; nothing here locks it against calls from
            // several threads at once.
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 15715212353518195692,
                    ComponentType = ComponentType.ReadWrite<MapMarkerActivatedCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<MapMarkerActivatedCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 14152030772442050196,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // Zero-sized component types are recorded with a size of 0 instead of whatever
                // SizeOf reports for them.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The flag takes the setup result, so a false return leaves the state
                // uninitialized and the next call rebuilds it.
                s_StateInitialized = ComponentSerializationHelper<MapMarkerActivatedCD, Snapshot, MapMarkerActivatedCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Wire-side copy of the component: the bools are stored as uints so the delta comparison,
        /// prediction and packing all work on integers.
        /// </summary>
        public struct Snapshot
        {
            public uint  Value;
            public uint  Hidden;
        }
    }

#endregion
#region MerchantCDGhostComponentSerializer

    [BurstCompile]
    public partial struct MerchantCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// A single field, hasNewItems, uses bit 0; the mask is 1 when it differs from the baseline
        /// and 0 otherwise.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        /// <summary>
        /// Set only when SetupFunctionPointers succeeds; a false result makes the next GetState
        /// call build the state again.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        public bool HasGhostFields => true;
        /// <summary>
        /// One uint field, so the snapshot slot for MerchantCD is 4 bytes.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // The pointers are reinterpreted with no checks, so the caller must pass a
            // Snapshot-sized buffer and a MerchantCD.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot),
                                            in GhostComponentSerializer.TypeCast<MerchantCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            // Only snapshotBefore is used by the generated copy; the interpolation arguments pass
            // through unused for this flag.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<MerchantCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Mask first, then values, for the same reason as in the map marker serializer:
            // SerializeGenerated only reads the stored bit.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // This is a local copy, so prediction does not alter the shared baseline0 snapshot.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // With a predicted baseline, the bit is set whenever the actual flag differs from the
            // prediction, even if it equals baseline0.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            // An unset bit makes hasNewItems equal the baseline's value, so both sides must use
            // the same baseline.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in MerchantCD component)
        {
            // true is stored as 1 and false as 0.
            snapshot.hasNewItems = (uint)(component.hasNewItems ? 1 : 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref MerchantCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Nonzero is true; snapshotAfter is ignored, so there is no blending between
            // snapshots.
            component.hasNewItems = snapshotBefore.hasNewItems != 0;
        }

        /// <summary>
        /// Restoring a component from the backup state, used mainly when we need to perform a prediction rollback.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref MerchantCD component, in MerchantCD backup)
        {
            // Copies the single replicated field back from the backup.
            component.hasNewItems = backup.hasNewItems;
        }

        /// <summary>
        /// Predicts a snapshot based on 2 baseline snapshots.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Casts through int for PredictInt; a 0 or 1 flag round-trips without change.
            snapshot.hasNewItems = (uint)predictor.PredictInt((int)snapshot.hasNewItems, (int)baseline1.hasNewItems, (int)baseline2.hasNewItems);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // For example, a snapshot flag of 1 against a baseline flag of 0 gives mask 1, so the
            // field is sent; with equal flags the mask is 0 and nothing is written.
            uint changeMask = (snapshot.hasNewItems != baseline.hasNewItems ? 1u << (0) : 0);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Must read the same bit at the same startOffset that CalculateChangeMaskGenerated
            // wrote.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u<<(0))) != 0)
                writer.WritePackedUIntDelta(snapshot.hasNewItems, baseline.hasNewItems, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Compares, writes and stores in one pass; the result matches calling Serialize with
            // the same inputs.
            uint changeMask = (snapshot.hasNewItems != baseline.hasNewItems ? 1u << (0) : 0);
            if ((changeMask & (1u<<(0))) != 0)
                writer.WritePackedUIntDelta(snapshot.hasNewItems, baseline.hasNewItems, compressionModel);
            // The mask goes into the buffer after the value is written to the stream.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline) =>
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot,
                                                 in Snapshot baseline)
        {
            // With a mask of 0, nothing is read from the stream and the snapshot takes the
            // baseline's flag.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u<<(0))) != 0)
                snapshot.hasNewItems = reader.ReadPackedUIntDelta(baseline.hasNewItems, compressionModel);
            else
                snapshot.hasNewItems = baseline.hasNewItems;
        }

        /// <summary>
        /// Lazily builds and caches the MerchantCD description, as the map marker serializer does,
        /// and returns a value copy of it.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<MerchantCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<MerchantCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 16987413652775458558,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // Keeps the recorded size at 0 for zero-sized component types.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // A failed setup leaves s_StateInitialized false, so construction is retried on
                // each later call until it succeeds.
                s_StateInitialized = ComponentSerializationHelper<MerchantCD, Snapshot, MerchantCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Holds the flag as a uint so that change detection and packed delta writing work on
        /// integers.
        /// </summary>
        public struct Snapshot
        {
            public uint  hasNewItems;
        }
    }

#endregion
}
