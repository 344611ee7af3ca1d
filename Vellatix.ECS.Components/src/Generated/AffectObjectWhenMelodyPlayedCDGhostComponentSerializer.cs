/*
 * Converts AffectObjectWhenMelodyPlayedCD, including the two fields of its nested timer, to and
 * from a seven-field Snapshot for Unity NetCode ghost replication. CopyToSnapshot flattens the
 * component, turning bools into 0 or 1 uints and melodyID into an int. The serialize methods
 * compare each field with a baseline, store one change-mask bit per field, and write a packed
 * delta only for fields whose bit is set. Deserialize mirrors that order against the same baseline
 * and change mask, and CopyFromSnapshot unflattens the result into the component. GetState builds
 * the shared static State on first use and registers the function pointers the runtime calls.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Transforms;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct AffectObjectWhenMelodyPlayedCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Flattened wire form: timer.lifespan and timer.unscaled get their own fields. Field order
        /// matches bit order in the change mask, from bit 0 for melodyProgress up to bit 6 for
        /// humIndex. Seven four-byte fields make 28 bytes.
        /// </summary>
        public struct Snapshot
        {
            public int melodyProgress;
            public int scale;
            public uint playerHoldingInstrumentExists;
            public int melodyID;
            public float timer_lifespan;
            public uint timer_unscaled;
            public int humIndex;
        }
        /// <summary>
        /// Must equal the number of Snapshot fields; every change-mask read and write below passes
        /// 7 as its width.
        /// </summary>
        const int ChangeMaskBits = 7;
        /// <summary>
        /// Becomes true only when SetupFunctionPointers succeeds, so a failed setup is retried on
        /// the next GetState call.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            unsafe
            {
                if (!s_StateInitialized)
                {
                    s_State = new GhostComponentSerializer.State
                    {
                        GhostFieldsHash = 1966819302090705106,
                        ComponentType = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD>(),
                        ComponentSize = UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD>(),
                        SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                        ChangeMaskBits = ChangeMaskBits,
                        PrefabType = GhostPrefabType.All,
                        SendMask = GhostSendType.AllClients,
                        SendToOwner = SendToOwnerType.All,
                        VariantHash = 10617038374702508636,
                        SerializationStrategyIndex = -1,
                        SerializesEnabledBit = 0,
                    };
                    // For a component type with no data the size is forced to zero, because SizeOf
                    // does not report zero for an empty struct.
                    if (s_State.ComponentType.IsZeroSized)
                        s_State.ComponentSize = 0;
                    // The boolean result of SetupFunctionPointers alone decides whether later
                    // calls skip this block and return the cached State.
                    s_StateInitialized = ComponentSerializationHelper<global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD, Snapshot, AffectObjectWhenMelodyPlayedCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
                }
            }
            return s_State;
        }
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// 28 bytes, since Snapshot holds seven four-byte fields.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr component)
        {
            // Reinterprets both raw pointers at offset 0 as typed references, so snapshot must
            // point to a Snapshot and component to an AffectObjectWhenMelodyPlayedCD; nothing here
            // checks size or null.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD>(component, 0));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD component)
        {
            snapshot.melodyProgress = component.melodyProgress;
            snapshot.scale = component.scale;
            // Bools become 1 or 0. melodyID is stored as its underlying integer so it can use the
            // int delta writer and predictor, and CopyFromSnapshotGenerated casts it back.
            snapshot.playerHoldingInstrumentExists = component.playerHoldingInstrumentExists?1u:0;
            snapshot.melodyID = (int) component.melodyID;
            // The nested timer is split into two snapshot fields; lifespan stays a float and is
            // sent with the float delta writer and reader.
            snapshot.timer_lifespan = component.timer.lifespan;
            snapshot.timer_unscaled = (component.timer.unscaled)?1u:0;
            snapshot.humIndex = component.humIndex;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Every field comes from snapshotBefore. snapshotAfter and both interpolation factors
            // are not read, so values change in steps at snapshot boundaries rather than being
            // blended.
            component.melodyProgress = snapshotBefore.melodyProgress;
            component.scale = snapshotBefore.scale;
            // Any nonzero value reads as true, both for this flag and for timer.unscaled.
            component.playerHoldingInstrumentExists = snapshotBefore.playerHoldingInstrumentExists != 0u;
            // The integer is cast back to MelodyID without a range check, so an integer that
            // matches no named member still comes through as that number.
            component.melodyID = (MelodyID)snapshotBefore.melodyID;
            component.timer.lifespan = snapshotBefore.timer_lifespan;
            component.timer.unscaled = snapshotBefore.timer_unscaled != 0u;
            component.humIndex = snapshotBefore.humIndex;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD component, in global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD backup)
        {
            // Copies every field from the backup component, including both timer fields, without
            // going through the snapshot encoding.
            component.melodyProgress = backup.melodyProgress;
            component.scale = backup.scale;
            component.playerHoldingInstrumentExists = backup.playerHoldingInstrumentExists;
            component.melodyID = backup.melodyID;
            component.timer.lifespan = backup.timer.lifespan;
            component.timer.unscaled = backup.timer.unscaled;
            component.humIndex = backup.humIndex;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Runs each integer field and each 0/1 field through the predictor from baseline1 and
            // baseline2. timer_lifespan is not predicted, so it keeps baseline0's value in the
            // predicted baseline.
            snapshot.melodyProgress = predictor.PredictInt(snapshot.melodyProgress, baseline1.melodyProgress, baseline2.melodyProgress);
            snapshot.scale = predictor.PredictInt(snapshot.scale, baseline1.scale, baseline2.scale);
            // The uint-int casts are lossless for 0 and 1, but the predicted result is kept as
            // cast, so it may fall outside 0..1; it only serves as a baseline for comparison and
            // delta.
            snapshot.playerHoldingInstrumentExists = (uint) predictor.PredictInt((int)snapshot.playerHoldingInstrumentExists, (int)baseline1.playerHoldingInstrumentExists, (int)baseline2.playerHoldingInstrumentExists);
            snapshot.melodyID = predictor.PredictInt(snapshot.melodyID, baseline1.melodyID, baseline2.melodyID);
            snapshot.timer_unscaled = (uint) predictor.PredictInt((int)snapshot.timer_unscaled, (int)baseline1.timer_unscaled, (int)baseline2.timer_unscaled);
            snapshot.humIndex = predictor.PredictInt(snapshot.humIndex, baseline1.humIndex, baseline2.humIndex);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Bit n is set when field n differs. For example, if only scale and humIndex changed,
            // the mask is 2 | 64 = 66, and CopyToChangeMask stores those 7 bits at startOffset.
            uint changeMask = (snapshot.melodyProgress != baseline.melodyProgress) ? 1u : 0;
            changeMask |= (snapshot.scale != baseline.scale) ? 2u : 0;
            changeMask |= (snapshot.playerHoldingInstrumentExists != baseline.playerHoldingInstrumentExists) ? 4u : 0;
            changeMask |= (snapshot.melodyID != baseline.melodyID) ? 8u : 0;
            // timer_lifespan is compared with exact float inequality, so any difference at all
            // sets bit 4.
            changeMask |= (snapshot.timer_lifespan != baseline.timer_lifespan) ? 16u : 0;
            changeMask |= (snapshot.timer_unscaled != baseline.timer_unscaled) ? 32u : 0;
            changeMask |= (snapshot.humIndex != baseline.humIndex) ? 64u : 0;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 7);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bits stored by CalculateChangeMaskGenerated, which must run first for
            // the same changeMaskData and startOffset. Fields are then written in bit order,
            // skipping clear bits; with mask 66 only the scale delta and then the humIndex delta
            // are written.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 7);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.melodyProgress, baseline.melodyProgress, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.scale, baseline.scale, compressionModel);
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.playerHoldingInstrumentExists, baseline.playerHoldingInstrumentExists, compressionModel);
            if ((changeMask & (1 << 3)) != 0)
                writer.WritePackedIntDelta(snapshot.melodyID, baseline.melodyID, compressionModel);
            if ((changeMask & (1 << 4)) != 0)
                writer.WritePackedFloatDelta(snapshot.timer_lifespan, baseline.timer_lifespan, compressionModel);
            if ((changeMask & (1 << 5)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_unscaled, baseline.timer_unscaled, compressionModel);
            if ((changeMask & (1 << 6)) != 0)
                writer.WritePackedIntDelta(snapshot.humIndex, baseline.humIndex, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Builds the mask field by field and writes each changed field at once, in the same
            // order as SerializeGenerated, so the stream matches what Serialize would produce. The
            // mask is stored only after all seven fields are handled.
            uint changeMask = (snapshot.melodyProgress != baseline.melodyProgress) ? 1u : 0;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.melodyProgress, baseline.melodyProgress, compressionModel);
            changeMask |= (snapshot.scale != baseline.scale) ? 2u : 0;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.scale, baseline.scale, compressionModel);
            changeMask |= (snapshot.playerHoldingInstrumentExists != baseline.playerHoldingInstrumentExists) ? 4u : 0;
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.playerHoldingInstrumentExists, baseline.playerHoldingInstrumentExists, compressionModel);
            changeMask |= (snapshot.melodyID != baseline.melodyID) ? 8u : 0;
            if ((changeMask & (1 << 3)) != 0)
                writer.WritePackedIntDelta(snapshot.melodyID, baseline.melodyID, compressionModel);
            changeMask |= (snapshot.timer_lifespan != baseline.timer_lifespan) ? 16u : 0;
            if ((changeMask & (1 << 4)) != 0)
                writer.WritePackedFloatDelta(snapshot.timer_lifespan, baseline.timer_lifespan, compressionModel);
            changeMask |= (snapshot.timer_unscaled != baseline.timer_unscaled) ? 32u : 0;
            if ((changeMask & (1 << 5)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_unscaled, baseline.timer_unscaled, compressionModel);
            changeMask |= (snapshot.humIndex != baseline.humIndex) ? 64u : 0;
            if ((changeMask & (1 << 6)) != 0)
                writer.WritePackedIntDelta(snapshot.humIndex, baseline.humIndex, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 7);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Uses the same 7-bit width and startOffset the sender used. For each set bit, a delta
            // against the baseline field is read; for each clear bit, the baseline value is
            // copied, so the whole Snapshot is filled either way.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 7);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.melodyProgress = reader.ReadPackedIntDelta(baseline.melodyProgress, compressionModel);
            else
                snapshot.melodyProgress = baseline.melodyProgress;
            // Reads happen strictly in bit order; with mask 66 the reader takes the scale delta,
            // then the humIndex delta, and copies the other five fields from the baseline.
            if ((changeMask & (1 << 1)) != 0)
                snapshot.scale = reader.ReadPackedIntDelta(baseline.scale, compressionModel);
            else
                snapshot.scale = baseline.scale;
            if ((changeMask & (1 << 2)) != 0)
                snapshot.playerHoldingInstrumentExists = reader.ReadPackedUIntDelta(baseline.playerHoldingInstrumentExists, compressionModel);
            else
                snapshot.playerHoldingInstrumentExists = baseline.playerHoldingInstrumentExists;
            if ((changeMask & (1 << 3)) != 0)
                snapshot.melodyID = reader.ReadPackedIntDelta(baseline.melodyID, compressionModel);
            else
                snapshot.melodyID = baseline.melodyID;
            // The float field uses the float delta reader that matches the float writer; using any
            // other reader here would misread every later field in the stream.
            if ((changeMask & (1 << 4)) != 0)
                snapshot.timer_lifespan = reader.ReadPackedFloatDelta(baseline.timer_lifespan, compressionModel);
            else
                snapshot.timer_lifespan = baseline.timer_lifespan;
            if ((changeMask & (1 << 5)) != 0)
                snapshot.timer_unscaled = reader.ReadPackedUIntDelta(baseline.timer_unscaled, compressionModel);
            else
                snapshot.timer_unscaled = baseline.timer_unscaled;
            if ((changeMask & (1 << 6)) != 0)
                snapshot.humIndex = reader.ReadPackedIntDelta(baseline.humIndex, compressionModel);
            else
                snapshot.humIndex = baseline.humIndex;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] IntPtr snapshotBefore, [NoAlias][ReadOnly] IntPtr snapshotAfter)
        {
            // Both snapshot pointers are reinterpreted as Snapshot, although
            // CopyFromSnapshotGenerated reads only snapshotBefore.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Runs in two passes: the mask is calculated and stored first, then SerializeGenerated
            // reads it back to decide which fields to write.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline0, [NoAlias][ReadOnly] IntPtr baseline1, [NoAlias][ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // A local copy of baseline0 receives the prediction, leaving the caller's baseline
            // memory unchanged.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask and deltas are taken against the predicted baseline, so the baseline the
            // receiver passes to Deserialize must be that same predicted snapshot.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline)
        {
            // The snapshot pointer is written and the baseline pointer only read; both must point
            // at memory laid out as Snapshot.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// These explicit interface members forward to the public methods above with unchanged
        /// arguments.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) =>
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
