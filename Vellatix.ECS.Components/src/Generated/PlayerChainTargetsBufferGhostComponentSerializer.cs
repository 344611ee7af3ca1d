/*
 * Moves a three-float target position between the PlayerChainTargetsBuffer buffer element and a
 * flat Snapshot struct, and delta-encodes that snapshot for Unity NetCode ghost replication. The
 * public nint entry points use TypeCast to treat raw memory as a Snapshot or as the element, then
 * forward to private typed helpers. The explicit IGhostSerializer members forward to those public
 * methods. When sending, a change mask is computed against a baseline and then read back to decide
 * which floats to write; when receiving, the same mask decides which floats to read and which to
 * copy from the baseline. GetState builds a static descriptor once and caches it in shared static
 * fields.
 */
using Vellatix.ECS.Components;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using UnityEngine;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct PlayerChainTargetsBufferGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// One bit covers the whole target position. CalculateChangeMaskGenerated ORs the three
        /// coordinate comparisons into this bit, so a change in any one coordinate marks all three
        /// as changed. GetState copies this count into the descriptor, so it must agree with the
        /// width of 1 passed to CopyToChangeMask and CopyFromChangeMask.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Guards the lazy setup in GetState. It becomes true only when SetupFunctionPointers
        /// returns true, so a false result makes the next call rebuild the descriptor.
        /// </summary>
        private static bool s_StateInitialized = false;
        /// <summary>
        /// Because it is static, this descriptor is shared by every instance and kept across calls;
        /// GetState returns it by value.
        /// </summary>
        private static GhostComponentSerializer.State s_State = default;
        /// <summary>
        /// The float3 is split into three plain floats so each coordinate can be compared and
        /// delta-packed on its own. SizeInSnapshot and the descriptor's SnapshotSize both report
        /// this struct's size, so adding a field here changes the per-element snapshot footprint.
        /// </summary>
        public struct Snapshot
        {
            public float targetPosition_x;
            public float targetPosition_y;
            public float targetPosition_z;
        }
        public int ChangeMaskSizeInBits
        {
            get 
            {
                return ChangeMaskBits;
            }
        }
        
        public bool HasGhostFields
        {
            get 
            {
                return true;
            }
        }

        public int SizeInSnapshot {
            get
            {
                return UnsafeUtility.SizeOf<Snapshot>();
            }
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]nint snapshot, [NoAlias] [ReadOnly]nint component)
        {
            // TypeCast at offset 0 gives references to the caller's own memory, so
            // CopyToSnapshotGenerated writes straight into the caller's snapshot.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<PlayerChainTargetsBuffer>(component, 0));
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in PlayerChainTargetsBuffer component)
        {
            // Each float3 component goes to its own Snapshot float. This x, y, z pairing must
            // match the reads in CopyFromSnapshotGenerated, or the coordinates come back swapped.
            snapshot.targetPosition_x = component.targetPosition.x;
            snapshot.targetPosition_y = component.targetPosition.y;
            snapshot.targetPosition_z = component.targetPosition.z;
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PlayerChainTargetsBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Rebuilds the float3 from snapshotBefore's three floats only, so the applied value is
            // exactly the earlier snapshot's, whatever the interpolation factors are.
            component.targetPosition= new float3(snapshotBefore.targetPosition_x, snapshotBefore.targetPosition_y, snapshotBefore.targetPosition_z);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref PlayerChainTargetsBuffer component, in PlayerChainTargetsBuffer backup)
        {
            // Copies the coordinates one at a time from the backup element into the live one.
            component.targetPosition.x = backup.targetPosition.x;
            component.targetPosition.y = backup.targetPosition.y;
            component.targetPosition.z = backup.targetPosition.z;
        }
        
        /// <summary>
        /// The body leaves snapshot untouched, so SerializeWithPredictedBaseline diffs against its
        /// copy of baseline0; baseline1, baseline2 and predictor have no effect on the output.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset)
        {
            // Compares each coordinate with the baseline and ORs the results into one bit.
            // Example: snapshot (1, 2, 3) against baseline (1, 2, 4) gives 0 | 0 | 1 = 1, so the
            // bit is set; only equal values on all three axes give 0. A NaN compares unequal even
            // to itself, so a NaN coordinate always sets the bit.
            uint changeMask = (snapshot.targetPosition_x != baseline.targetPosition_x ? 1u : 0) | (snapshot.targetPosition_y != baseline.targetPosition_y ? 1u : 0) | (snapshot.targetPosition_z != baseline.targetPosition_z ? 1u : 0);
            // Stores the mask as 1 bit at startOffset in the shared change-mask buffer.
            // SerializeGenerated reads it back from the same offset, so this must run first.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the single bit that CalculateChangeMaskGenerated wrote, so every write
            // below depends on that call having run with the same startOffset.
            uint fieldChangeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            // All three checks test the same bit, so either all three coordinates are written or
            // none are. Writing nothing keeps the stream in step with DeserializeGenerated, which
            // takes the baseline values when the bit is clear.
            if ((fieldChangeMask & 1u) != 0)
            {
                // Writes the packed difference from the baseline coordinate using the given
                // compression model. The reader recovers the value only when it uses the same
                // baseline and model.
                writer.WritePackedFloatDelta(snapshot.targetPosition_x, baseline.targetPosition_x, compressionModel);
            }
            if ((fieldChangeMask & 1u) != 0)
            {
                writer.WritePackedFloatDelta(snapshot.targetPosition_y, baseline.targetPosition_y, compressionModel);
            }
            if ((fieldChangeMask & 1u) != 0)
            {
                writer.WritePackedFloatDelta(snapshot.targetPosition_z, baseline.targetPosition_z, compressionModel);
            }
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the mask directly from the two snapshots instead of reading the buffer, so
            // this path needs no earlier CalculateChangeMaskGenerated call.
            uint changeMask = (snapshot.targetPosition_x != baseline.targetPosition_x ? 1u : 0) | (snapshot.targetPosition_y != baseline.targetPosition_y ? 1u : 0) | (snapshot.targetPosition_z != baseline.targetPosition_z ? 1u : 0);
            if ((changeMask & 1u) != 0)
            {
                writer.WritePackedFloatDelta(snapshot.targetPosition_x, baseline.targetPosition_x, compressionModel);
            }
            if ((changeMask & 1u) != 0)
            {
                writer.WritePackedFloatDelta(snapshot.targetPosition_y, baseline.targetPosition_y, compressionModel);
            }
            if ((changeMask & 1u) != 0)
            {
                writer.WritePackedFloatDelta(snapshot.targetPosition_z, baseline.targetPosition_z, compressionModel);
            }
            // The mask is stored after the floats are written, so the change-mask buffer still
            // gets the bit that tells the reader whether to read them.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The bit's width and offset must match what the sender used; otherwise the reader
            // reads the wrong number of floats and its stream position drifts out of step.
            uint fieldChangeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            if ((fieldChangeMask & 1u) != 0)
            {
                snapshot.targetPosition_x = reader.ReadPackedFloatDelta(baseline.targetPosition_x, compressionModel);
            }
            else
            {
                // A clear bit means nothing was written for this coordinate, so the baseline value
                // is used as is.
                snapshot.targetPosition_x = baseline.targetPosition_x;
            }
            if ((fieldChangeMask & 1u) != 0)
            {
                snapshot.targetPosition_y = reader.ReadPackedFloatDelta(baseline.targetPosition_y, compressionModel);
            }
            else
            {
                snapshot.targetPosition_y = baseline.targetPosition_y;
            }
            if ((fieldChangeMask & 1u) != 0)
            {
                snapshot.targetPosition_z = reader.ReadPackedFloatDelta(baseline.targetPosition_z, compressionModel);
            }
            else
            {
                snapshot.targetPosition_z = baseline.targetPosition_z;
            }
        }
        
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            // Builds the descriptor on the first call, or again after a failed setup; every later
            // call returns the cached copy.
            if (s_StateInitialized == false)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770ul,
                    ComponentType = ComponentType.ReadWrite<PlayerChainTargetsBuffer>(),
                    ComponentSize = UnsafeUtility.SizeOf<PlayerChainTargetsBuffer>(),
                    SnapshotSize = UnsafeUtility.SizeOf<PlayerChainTargetsBufferGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients | GhostSendType.OnlyPredictedClients | GhostSendType.OnlyInterpolatedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 4966201126584855380ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // An empty C# struct still reports a size of at least 1, so a zero-sized component
                // type has its descriptor size forced to 0 here.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // SetupFunctionPointers fills the descriptor's hooks for the element, snapshot and
                // serializer types. Its return value decides whether the cache counts as ready.
                s_StateInitialized = BufferSerializationHelper<PlayerChainTargetsBuffer, PlayerChainTargetsBufferGhostComponentSerializer.Snapshot, PlayerChainTargetsBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // The descriptor is returned by value, so each caller gets its own copy of the struct.
            return s_State;
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias] [ReadOnly] nint snapshotBefore, [NoAlias] [ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<PlayerChainTargetsBuffer>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias] [ReadOnly] nint snapshot, [NoAlias] [ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask must be calculated before SerializeGenerated, which reads the bit back from
            // changeMaskData at the same startOffset.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias] [ReadOnly] nint snapshot, [NoAlias] [ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias] [ReadOnly] nint snapshot, [NoAlias] [ReadOnly] nint baseline0, [NoAlias] [ReadOnly] nint baseline1, [NoAlias] [ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning to var copies the referenced Snapshot, so the predict step works on this
            // local and never writes to baseline0's memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask calculation and the writes both use the same predicted copy, so the bit and
            // the written deltas agree.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias] [ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias] [ReadOnly] nint baseline)
        {
            // The snapshot pointer is treated as writable, so decoded floats go straight into the
            // caller's snapshot memory.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// Each explicit interface member forwards to the public method of the same name, so calls
        /// through IGhostSerializer and direct calls follow one path.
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
        
        /// <summary>
        /// The interface's changeMask argument is passed on as the changeMaskData pointer.
        /// </summary>
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }   
    }
}
