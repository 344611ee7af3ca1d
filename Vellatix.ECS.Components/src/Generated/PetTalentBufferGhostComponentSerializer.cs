/*
 * Carries elements of PetTalentBuffer, each holding a talent id and a point count, through Unity
 * NetCode ghost snapshots, using BufferSerializationHelper for the registration. Each method works
 * on one PetTalentBuffer value cast from raw memory. The talent id travels as an int, and points
 * is copied across unchanged. Each field has its own change-mask bit, so a change in points alone
 * leaves the talent id off the wire. The lazily built static State and the IntPtr entry points
 * follow the same cast-and-forward pattern as the other serializers, with sizes taken from the
 * element and Snapshot structs.
 */
using System;
using System.Runtime.CompilerServices;
using Vellatix.ECS.Extensions;
using Vellatix.UnityExtensions;
using Unity.Burst;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public unsafe partial struct PetTalentBufferGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Flat network form of one element. The talent id is held as its int value so that the
        /// packed int delta calls can encode it.
        /// </summary>
        public struct Snapshot
        {
            public int petTalentID;
            public int points;
        }

        /// <summary>
        /// Bit 0 tracks petTalentID and bit 1 tracks points, giving mask values 0 to 3.
        /// </summary>
        private const int ChangeMaskBits = 2;
        
        /// <summary>
        /// Set only when SetupFunctionPointers reports success, so a failed setup runs again on the
        /// next GetState.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Returns the cached State copy once it is initialized; otherwise GetStateSlow runs first.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
                GetStateSlow(ref state);
            return s_State;
        }
        
        /// <summary>
        /// Not inlined, so the one-time setup stays out of GetState's frequent path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetStateSlow(ref SystemState state)
        {
            // ComponentSize is the size of one buffer element, not of a whole buffer, because each
            // serializer call handles a single element.
            s_State = new GhostComponentSerializer.State{
                GhostFieldsHash = 15715212353518195692,
                ComponentType = ComponentType.ReadWrite<PetTalentBuffer>(),
                ComponentSize = UnsafeUtility.SizeOf<PetTalentBuffer>(),
                SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                ChangeMaskBits = ChangeMaskBits,
                PrefabType = GhostPrefabType.All,
                SendMask = GhostSendType.OnlyPredictedClients | GhostSendType.OnlyInterpolatedClients,
                SendToOwner = SendToOwnerType.All,
                        VariantHash = 1574828006749056306,
                SerializationStrategyIndex = -1,
                SerializesEnabledBit = 0,
            };
            
            // A zero-sized element type reports size 0, so no element bytes are copied.
            if (s_State.ComponentType.IsZeroSized)
                s_State.ComponentSize = 0;
            
            // The buffer variant of the helper is used here, which is what makes these methods run
            // per element rather than once per component.
            s_StateInitialized = BufferSerializationHelper<PetTalentBuffer, Snapshot, PetTalentBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
        }
        
        /// <summary>
        /// Two mask bits, and a snapshot of two ints (8 bytes on the usual layout).
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Casts the element and both snapshots; only snapshotBefore is read later.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            ref var componentData = ref GhostComponentSerializer.TypeCast<PetTalentBuffer>(component);
            ref readonly var snapshotBeforeData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore);
            ref readonly var snapshotAfterData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter);
            CopyFromSnapshotGenerated(in deserializerState, ref componentData, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in snapshotBeforeData, in snapshotAfterData);
        }
        /// <summary>
        /// The mask must be computed and stored before SerializeGenerated runs, because that method
        /// reads the bits from changeMaskData instead of comparing fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            ref readonly var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var baselineData = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline);
            CalculateChangeMaskGenerated(in snapshotData, in baselineData, changeMaskData, startOffset);
            SerializeGenerated(in snapshotData, in baselineData, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Computes the bits, writes the values and stores the mask in one pass without reading
        /// changeMaskData first.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            ref readonly var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var baselineData = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline);
            SerializeCombinedGenerated(in snapshotData, in baselineData, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Delta-encodes against a baseline extrapolated from three earlier snapshots.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            ref readonly var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var baseline1Data = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline1);
            ref readonly var baseline2Data = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline2);
            // A by-value copy, so the prediction below does not change the stored baseline0.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in baseline1Data, in baseline2Data, ref predictor);
            CalculateChangeMaskGenerated(in snapshotData, in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in snapshotData, in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            ref var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var baselineData = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline);
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref snapshotData, in baselineData);
        }
        /// <summary>
        /// Forwards to the public overload so both call paths behave the same.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
        {
            CopyToSnapshot(serializerState, snapshot, component);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            ref var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var componentData = ref GhostComponentSerializer.TypeCast<PetTalentBuffer>(component);
            CopyToSnapshotGenerated(in serializerState, ref snapshotData, in componentData);
        }
        /// <summary>
        /// Plain field copy: no lookups are needed, and the element's values map directly onto the
        /// snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in PetTalentBuffer component)
        {
            // The PetTalent value is stored as its int value, and the cast back to PetTalent on
            // the read side restores it.
            snapshot.petTalentID = (int)component.petTalentID;
            snapshot.points = component.points;
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        /// <summary>
        /// Takes both fields straight from snapshotBefore. The interpolation factors and
        /// snapshotAfter are not used, so values jump to the new snapshot instead of blending.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PetTalentBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.petTalentID = (PetTalent)snapshotBefore.petTalentID;
            component.points = snapshotBefore.points;
        }
        /// <summary>
        /// Copies both fields from the backup element without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref PetTalentBuffer component, in PetTalentBuffer backup)
        {
            component.petTalentID = backup.petTalentID;
            component.points = backup.points;
        }
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Each field is extrapolated independently by the predictor from its values in the three
        /// baselines.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.petTalentID = predictor.PredictInt(snapshot.petTalentID, baseline1.petTalentID, baseline2.petTalentID);
            snapshot.points = predictor.PredictInt(snapshot.points, baseline1.points, baseline2.points);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Example: baseline (talent 4, points 2) and snapshot (talent 4, points 3) give mask 2, so
        /// only points is sent. If both fields differ the mask is 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            uint changeMask = 0U;
            if (snapshot.petTalentID != baseline.petTalentID)
                changeMask |= 1;
            if (snapshot.points != baseline.points)
                changeMask |= 2;
            // Writes both bits at startOffset in the shared mask buffer, the layout
            // DeserializeGenerated reads back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Each field is written only if its bit is set, in bit order, as a packed delta against
        /// the baseline. A mask of 0 writes nothing at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.petTalentID, baseline.petTalentID, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.points, baseline.points, compressionModel);
        }
        /// <summary>
        /// Each field is compared and, if changed, written right away in the same order as
        /// SerializeGenerated, so the stream format is identical. The combined mask is stored only
        /// after both fields are handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = 0U;
            if (snapshot.petTalentID != baseline.petTalentID)
                changeMask |= 1;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.petTalentID, baseline.petTalentID, compressionModel);
            if (snapshot.points != baseline.points)
                changeMask |= 2;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.points, baseline.points, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
        /// <summary>
        /// Reads the two bits and, for each field in bit order, either decodes a delta from the
        /// stream or copies the baseline value. This keeps the reader in step with the bits
        /// actually written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Bit 0 clear means no bits were written for the talent id, so it is copied from the
            // baseline.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.petTalentID = reader.ReadPackedIntDelta(baseline.petTalentID, compressionModel);
            else
                snapshot.petTalentID = baseline.petTalentID;
            // Bit 1 is handled the same way. Example: mask 2 reads one packed delta for points and
            // copies petTalentID from the baseline.
            if ((changeMask & (1 << 1)) != 0)
                snapshot.points = reader.ReadPackedIntDelta(baseline.points, compressionModel);
            else
                snapshot.points = baseline.points;
        }
    }
}
