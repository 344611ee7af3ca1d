/*
 * Two serializers convert ECS components to and from fixed-size snapshot structs and delta-encode
 * those snapshots into a network stream. One handles MimicPlayerInstrumentNotesCD (two flags and a
 * pitch) and the other AuraDistanceOverrideCD (one distance). On the sending side, a component is
 * copied into its Snapshot. Each field is compared with a baseline snapshot to build a per-field
 * change mask, and only fields whose bit is set are written as packed deltas; the combined path
 * does the compare and the write in one pass. On the receiving side, the same mask drives the
 * reads, unset fields are copied from the baseline, and CopyFromSnapshot turns the snapshot back
 * into the component. Each serializer caches its registration State in static fields that GetState
 * builds once, and the bit given to each field and the order of writes and reads must match across
 * all methods.
 */
namespace Vellatix.ECS.Components.Generated
{
    using Vellatix.ECS.Components;
    using System.Runtime.CompilerServices;
    using Unity.Burst;
    using Unity.Collections;
    using Unity.Collections.LowLevel.Unsafe;
    using Unity.Entities;
    using Unity.NetCode;
    using Unity.NetCode.LowLevel.Unsafe;

    [BurstCompile]
    public unsafe partial struct MimicPlayerInstrumentNotesCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// This is the network form of MimicPlayerInstrumentNotesCD. The two bool fields are
        /// widened to uint 0 or 1 so they can go through the packed uint delta writer, while pitch
        /// stays a float. With three 4-byte fields, SizeInSnapshot reports 12 bytes.
        /// </summary>
        public struct Snapshot
        {
            public uint playerHoldingInstrumentExists;
            public uint isPlayingNotes;
            public float pitch;
        }
        /// <summary>
        /// There is one change-mask bit per Snapshot field: bit 0 for
        /// playerHoldingInstrumentExists, bit 1 for isPlayingNotes and bit 2 for pitch. This value
        /// sizes every CopyToChangeMask and CopyFromChangeMask call and the State, so a new field
        /// needs a higher count and the next bit in every method below.
        /// </summary>
        private const int ChangeMaskBits = 3;

        /// <summary>
        /// This flag is set only when SetupFunctionPointers reports success in GetState; while it
        /// is false, each GetState call builds s_State again.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Holds the registration data that GetState returns; being static, it is shared by every
        /// instance of this struct.
        /// </summary>
        private static GhostComponentSerializer.State s_State;


        /// <summary>
        /// Reports the constant, so the framework sets aside three mask bits for each entry of this
        /// component.
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// The per-entry space comes from the Snapshot layout, not from the component layout.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr component)
        {
            // Reinterprets the raw pointers as Snapshot and component references. Nothing here
            // checks the pointed-to type, so the caller must pass memory that really holds those
            // types.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<MimicPlayerInstrumentNotesCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in MimicPlayerInstrumentNotesCD component)
        {
            // true becomes 1 and false becomes 0. CopyFromSnapshotGenerated reads any nonzero
            // value back as true, so the flag survives the round trip.
            snapshot.playerHoldingInstrumentExists = (uint)(component.playerHoldingInstrumentExists ? 1: 0);
            snapshot.isPlayingNotes = (uint)(component.isPlayingNotes ? 1: 0);
            snapshot.pitch = component.pitch;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref MimicPlayerInstrumentNotesCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Every field is taken from snapshotBefore, so the component gets the earlier
            // snapshot's values directly, with no blend toward snapshotAfter.
            component.playerHoldingInstrumentExists = snapshotBefore.playerHoldingInstrumentExists != 0;
            component.isPlayingNotes = snapshotBefore.isPlayingNotes != 0;
            component.pitch = snapshotBefore.pitch;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref MimicPlayerInstrumentNotesCD component, in MimicPlayerInstrumentNotesCD backup)
        {
            // A plain field-for-field copy puts the component back to the backup's values, pitch
            // included.
            component.playerHoldingInstrumentExists = backup.playerHoldingInstrumentExists;
            component.isPlayingNotes = backup.isPlayingNotes;
            component.pitch = backup.pitch;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Only the two flag fields are predicted, from the older baselines baseline1 and
            // baseline2; casting to int and back loses nothing for the 0 and 1 stored here. pitch
            // is left alone, so the predicted baseline keeps baseline0's pitch.
            snapshot.playerHoldingInstrumentExists = (uint)predictor.PredictInt((int)snapshot.playerHoldingInstrumentExists, (int)baseline1.playerHoldingInstrumentExists, (int)baseline2.playerHoldingInstrumentExists);
            snapshot.isPlayingNotes = (uint)predictor.PredictInt((int)snapshot.isPlayingNotes, (int)baseline1.isPlayingNotes, (int)baseline2.isPlayingNotes);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset)
        {
            // The mask is built one field at a time. For example, if only isPlayingNotes went from
            // 0 to 1 and pitch went from 1.0 to 1.5, the mask is 2 | 4 = 6, binary 110.
            uint changeMask = 0;
            changeMask |= (snapshot.playerHoldingInstrumentExists != baseline.playerHoldingInstrumentExists) ? 1u : 0;
            changeMask |= (snapshot.isPlayingNotes != baseline.isPlayingNotes) ? 2u : 0;
            // Floats are compared with !=, so even a tiny change sets bit 2, while 0.0 and -0.0
            // count as equal. A NaN pitch never equals anything, so it sets the bit every time.
            changeMask |= (snapshot.pitch != baseline.pitch) ? 4u : 0;
            // Stores the three bits at startOffset in the shared change-mask buffer.
            // SerializeGenerated reads them back from there, so this call must come first.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back exactly the mask that CalculateChangeMaskGenerated stored. Fields are
            // written in bit order 0, 1, 2, and DeserializeGenerated reads them in the same order,
            // so the two methods must change together.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.playerHoldingInstrumentExists, baseline.playerHoldingInstrumentExists, compressionModel);
            if ((changeMask & (1u << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.isPlayingNotes, baseline.isPlayingNotes, compressionModel);
            // pitch goes through the packed float delta writer against the baseline pitch. A field
            // whose bit is clear writes nothing, so an unchanged component adds no field data to
            // the stream.
            if ((changeMask & (1u << 2)) != 0)
                writer.WritePackedFloatDelta(snapshot.pitch, baseline.pitch, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Produces the same stream output as Serialize, but each field's bit is computed and
            // its value written right away. The finished mask is stored only at the end, so the
            // change-mask buffer is written once and never re-read here.
            uint changeMask = 0;
            changeMask |= (snapshot.playerHoldingInstrumentExists != baseline.playerHoldingInstrumentExists) ? 1u : 0;
            if ((changeMask & (1u << 0)) != 0) // changeMask:0 -> bit:0
                writer.WritePackedUIntDelta(snapshot.playerHoldingInstrumentExists, baseline.playerHoldingInstrumentExists, compressionModel);
            changeMask |= (snapshot.isPlayingNotes != baseline.isPlayingNotes) ? 2u : 0;
            if ((changeMask & (1u << 1)) != 0) // changeMask:1 -> bit:1
                writer.WritePackedUIntDelta(snapshot.isPlayingNotes, baseline.isPlayingNotes, compressionModel);
            changeMask |= (snapshot.pitch != baseline.pitch) ? 4u : 0;
            if ((changeMask & (1u << 2)) != 0) // changeMask:2 -> bit:2
                writer.WritePackedFloatDelta(snapshot.pitch, baseline.pitch, compressionModel);
            // The mask must still be stored, because DeserializeGenerated takes it from
            // changeMaskData rather than from the stream data written above.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // changeMaskData must hold the same bits the writer used for this entry, or the reads
            // fall out of step with the stream.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                snapshot.playerHoldingInstrumentExists = reader.ReadPackedUIntDelta(baseline.playerHoldingInstrumentExists, compressionModel);
            else
                snapshot.playerHoldingInstrumentExists = baseline.playerHoldingInstrumentExists;
            if ((changeMask & (1u << 1)) != 0)
                snapshot.isPlayingNotes = reader.ReadPackedUIntDelta(baseline.isPlayingNotes, compressionModel);
            else
                snapshot.isPlayingNotes = baseline.isPlayingNotes;
            if ((changeMask & (1u << 2)) != 0)
                snapshot.pitch = reader.ReadPackedFloatDelta(baseline.pitch, compressionModel);
            else
                snapshot.pitch = baseline.pitch;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] System.IntPtr snapshotBefore, [NoAlias, ReadOnly] System.IntPtr snapshotAfter)
        {
            // Only pointer casts happen here; the field conversion is done in
            // CopyFromSnapshotGenerated.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<MimicPlayerInstrumentNotesCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // This is a two-pass write: first the mask is computed and stored, then the fields it
            // allows are written. The calls cannot swap order, because the second one reads the
            // mask the first one writes.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline0, [NoAlias, ReadOnly] System.IntPtr baseline1, [NoAlias, ReadOnly] System.IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A local copy of baseline0, so prediction changes only this copy and never the
            // caller's baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // After this call the flags may hold predicted values, while pitch still equals
            // baseline0's pitch.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Both the mask and the deltas are taken against the predicted baseline, so decoding
            // needs that same predicted snapshot as its baseline.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] System.IntPtr changeMaskData, int startOffset, [NoAlias] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline)
        {
            // The baseline is only read; the decoded values are written into snapshot.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members forward to the non-interface methods of the same name,
        /// which are declared above in this struct.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, System.IntPtr snapshot, System.IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, System.IntPtr snapshotBefore, System.IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void IGhostSerializer.SerializeCombined(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref GhostDeltaPredictor predictor, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Serialize(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }

        /// <summary>
        /// Builds the State on the first successful call and returns the cached s_State after that.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // The two hashes and the -1 strategy index are fixed constants. ChangeMaskBits and
                // both sizes come from this struct's own types, so they follow any change to
                // Snapshot or the component. SendMask names both interpolated and predicted
                // clients, and SerializesEnabledBit is 0.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770,
                    ComponentType = ComponentType.ReadWrite<MimicPlayerInstrumentNotesCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<MimicPlayerInstrumentNotesCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyInterpolatedClients | GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 16867038773843849070,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // For a component type with no data, the size is forced to 0 instead of what
                // SizeOf gives for an empty struct, which is 1 in C#.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The flag takes the setup result. If setup returns false, the next GetState call
                // repeats the whole build, including this size check.
                s_StateInitialized = ComponentSerializationHelper<MimicPlayerInstrumentNotesCD, Snapshot, MimicPlayerInstrumentNotesCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
    }




    [BurstCompile]
    public unsafe partial struct AuraDistanceOverrideCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// This is the network form of AuraDistanceOverrideCD: the single float distance, 4 bytes,
        /// copied from the component with no conversion.
        /// </summary>
        public struct Snapshot
        {
            public float distance;
        }
        /// <summary>
        /// A single bit, bit 0, stands for distance, so a mask value of 1 means distance changed.
        /// </summary>
        private const int ChangeMaskBits = 1;

        /// <summary>
        /// Uses the same lazy-setup pattern as the first serializer, but with its own static
        /// fields, so each serializer caches its State separately.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;


        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<AuraDistanceOverrideCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in AuraDistanceOverrideCD component)
        {
            snapshot.distance = component.distance;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref AuraDistanceOverrideCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // distance is taken straight from snapshotBefore, with no blend toward snapshotAfter.
            component.distance = snapshotBefore.distance;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref AuraDistanceOverrideCD component, in AuraDistanceOverrideCD backup)
        {
            component.distance = backup.distance;
        }

        /// <summary>
        /// Nothing is predicted, so SerializeWithPredictedBaseline encodes distance against
        /// baseline0 just as it was passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset)
        {
            uint changeMask = 0;
            // The comparison is exact. If distance stays at 3.0, the mask is 0 and nothing is
            // written; going from 3.0 to 3.5 gives mask 1 and one packed float delta.
            changeMask |= (snapshot.distance != baseline.distance) ? 1u : 0;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads the bit that CalculateChangeMaskGenerated stored, so Serialize must call that
            // method first.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.distance, baseline.distance, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the bit and writes the value in one pass, then stores the one-bit mask
            // where DeserializeGenerated will read it.
            uint changeMask = 0;
            changeMask |= (snapshot.distance != baseline.distance) ? 1u : 0;
            if ((changeMask & (1u << 0)) != 0) // changeMask:0 -> bit:0
                writer.WritePackedFloatDelta(snapshot.distance, baseline.distance, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // When the bit is clear, nothing is read from the stream and distance is copied from
            // the baseline.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1u << 0)) != 0)
                snapshot.distance = reader.ReadPackedFloatDelta(baseline.distance, compressionModel);
            else
                snapshot.distance = baseline.distance;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] System.IntPtr snapshotBefore, [NoAlias, ReadOnly] System.IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<AuraDistanceOverrideCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask comes first, then the write that depends on it; this order is required
            // because SerializeGenerated reads the stored bit.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline0, [NoAlias, ReadOnly] System.IntPtr baseline1, [NoAlias, ReadOnly] System.IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A copy of baseline0. Because PredictDeltaGenerated does nothing here, this copy is
            // the baseline used for both the mask and the delta.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] System.IntPtr changeMaskData, int startOffset, [NoAlias] System.IntPtr snapshot, [NoAlias, ReadOnly] System.IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, System.IntPtr snapshot, System.IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, System.IntPtr snapshotBefore, System.IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void IGhostSerializer.SerializeCombined(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref GhostDeltaPredictor predictor, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Serialize(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }

        /// <summary>
        /// Works like the first GetState but for AuraDistanceOverrideCD, with its own hashes and a
        /// one-bit change mask.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<AuraDistanceOverrideCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<AuraDistanceOverrideCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyInterpolatedClients | GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 7129921742483603506,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A zero-sized component type reports 0 bytes rather than the size of an empty
                // struct.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // A successful setup locks in the cache; a failed one leaves the State to be
                // rebuilt on the next call.
                s_StateInitialized = ComponentSerializationHelper<AuraDistanceOverrideCD, Snapshot, AuraDistanceOverrideCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
    }
}
