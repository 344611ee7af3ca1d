/*
 * Converts the orbitOffset of MinionOrbitCD into a Snapshot of two floats and delta-encodes it for
 * Unity NetCode ghost replication. CopyToSnapshot fills a snapshot from the component. The
 * serialize paths compare that snapshot with a baseline, store one change bit in the shared
 * change-mask buffer at startOffset, and write packed float deltas only when that bit is set.
 * Deserialize reads the same bit and either decodes the deltas or copies the baseline, and
 * CopyFromSnapshot writes the snapshot back into the component. GetState builds the registration
 * record for the component and caches it in static fields.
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
    public partial struct MinionOrbitCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Network-side copy of the component with the float2 split into two plain floats. Its size
        /// is what SizeInSnapshot and GetState report, so adding or removing a field here changes
        /// the layout every snapshot buffer assumes.
        /// </summary>
        public struct Snapshot
        {
            public float orbitOffset_x;
            public float orbitOffset_y;
        }
        /// <summary>
        /// One bit covers the whole float2: a change in either x or y sets it, and then both halves
        /// are written.
        /// </summary>
        private const int ChangeMaskBits = 1;

        public int ChangeMaskSizeInBits => ChangeMaskBits;

        public bool HasGhostFields => true;

        /// <summary>
        /// Measured from the Snapshot struct rather than the component, so it follows any field
        /// added to Snapshot.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<MinionOrbitCDGhostComponentSerializer.Snapshot>();

        /// <summary>
        /// Views the raw pointers as a Snapshot and a MinionOrbitCD and copies the component into
        /// the snapshot. The caller must pass memory laid out as those two structs.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component)
            => CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<MinionOrbitCD>(component));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in MinionOrbitCD component)
        {
            // Unpacks the float2 so each half can be compared and delta-packed as a separate
            // float.
            snapshot.orbitOffset_x = (component.orbitOffset).x;
            snapshot.orbitOffset_y = (component.orbitOffset).y;
        }

        /// <summary>
        /// Uses only snapshotBefore. The interpolation factors and snapshotAfter are not read, so
        /// the component takes the older snapshot's values exactly, with no blending between the
        /// two.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref MinionOrbitCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.orbitOffset = new float2(snapshotBefore.orbitOffset_x, snapshotBefore.orbitOffset_y);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref MinionOrbitCD component, in MinionOrbitCD backup)
        {
            (component.orbitOffset).x = (backup.orbitOffset).x;
            (component.orbitOffset).y = (backup.orbitOffset).y;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        /// <summary>
        /// Builds the single change bit by OR-ing the x and y inequality tests into bit 0. Example:
        /// snapshot (1.0, 2.0) against baseline (1.0, 2.5) gives 0 for x and 1 for y, so the mask
        /// is 1. Because != is used, a NaN on either side always counts as changed, while 0.0 and
        /// -0.0 count as equal and are not sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            uint changeMask = (snapshot.orbitOffset_x != baseline.orbitOffset_x ? 1u : 0u);
            changeMask |= (snapshot.orbitOffset_y != baseline.orbitOffset_y ? 1u : 0u);
            // Stores ChangeMaskBits bits of the mask at startOffset in the shared buffer, where
            // SerializeGenerated and the receiving side read them back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored, so that method has to
            // run first on the same buffer and offset.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Both halves test bit 0, so they are written together or not at all. x is written
            // before y, and DeserializeGenerated must read them in that same order.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.orbitOffset_x, baseline.orbitOffset_x, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.orbitOffset_y, baseline.orbitOffset_y, compressionModel);
        }

        /// <summary>
        /// Single pass that computes the mask from the values, writes the deltas, and only then
        /// stores the mask in the buffer. The stream it writes matches the one from Serialize for
        /// the same snapshot and baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = (snapshot.orbitOffset_x != baseline.orbitOffset_x ? 1u : 0u);
            changeMask |= (snapshot.orbitOffset_y != baseline.orbitOffset_y ? 1u : 0u);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.orbitOffset_x, baseline.orbitOffset_x, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.orbitOffset_y, baseline.orbitOffset_y, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        /// <summary>
        /// Mirrors SerializeGenerated. The change bit must already be in changeMaskData at
        /// startOffset, and the reads must follow the x-then-y write order, or every later field in
        /// the stream is misread.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // When bit 0 is clear nothing was sent for either half, so both are copied from the
            // baseline and the stream is left untouched.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.orbitOffset_x = reader.ReadPackedFloatDelta(baseline.orbitOffset_x, compressionModel);
            else
                snapshot.orbitOffset_x = baseline.orbitOffset_x;
            if ((changeMask & (1 << 0)) != 0)
                snapshot.orbitOffset_y = reader.ReadPackedFloatDelta(baseline.orbitOffset_y, compressionModel);
            else
                snapshot.orbitOffset_y = baseline.orbitOffset_y;
        }


        /// <summary>
        /// Process-wide cache shared by every GetState call. The flag is set only from
        /// SetupFunctionPointers' return value, so while that returns false the record is rebuilt
        /// on each call.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Fills in sizes, change-mask width, prefab and send settings for MinionOrbitCD, then
        /// hands the record to ComponentSerializationHelper to attach this serializer's function
        /// pointers. Every call returns a copy of s_State.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                    {
                        GhostFieldsHash = 15715212353518195692, ComponentType = ComponentType.ReadWrite<Vellatix.ECS.Components.MinionOrbitCD>()
                        , ComponentSize = UnsafeUtility.SizeOf<Vellatix.ECS.Components.MinionOrbitCD>()
                            , SnapshotSize = UnsafeUtility.SizeOf<MinionOrbitCDGhostComponentSerializer.Snapshot>()
                            , ChangeMaskBits = ChangeMaskBits
                                , PrefabType = GhostPrefabType.All
                                            , SendMask = GhostSendType.AllClients
                                            , SendToOwner = SendToOwnerType.All
                                , VariantHash = 1854248353822131730
                                , SerializationStrategyIndex = -1
                                , SerializesEnabledBit =  0
                                       };

                // Zero-sized component types report a size of 0 here instead of the value
                // UnsafeUtility.SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                s_StateInitialized = ComponentSerializationHelper<Vellatix.ECS.Components.MinionOrbitCD, Snapshot, MinionOrbitCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Pointer-based entry point that casts the raw memory and forwards to
        /// CopyFromSnapshotGenerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<MinionOrbitCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        /// <summary>
        /// Computes and stores the change mask before writing, because SerializeGenerated takes its
        /// bit from the buffer instead of comparing the values again.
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
            // Starts from a copy of baseline0. PredictDeltaGenerated changes nothing for this
            // component, so the deltas are effectively taken against baseline0, and baseline1 and
            // baseline2 have no effect on the output.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Casts the raw snapshot and baseline memory and forwards to DeserializeGenerated, which
        /// fills the snapshot in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        /// <summary>
        /// Explicit IGhostSerializer members from here on only forward to the public methods of the
        /// same name, so both call routes run the same code.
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
