/*
 * Registers DisablePhysicsCD for replication without any field data. The snapshot type is empty,
 * the change mask has zero bits and every per-field method has an empty body. The public entry
 * points still cast their pointers and forward them, as a serializer with fields would. As a
 * result, calls through IGhostSerializer complete without writing or reading any stream bytes.
 * GetState caches the registration in static fields, reports a snapshot size of zero and marks the
 * component's enabled bit for serialization.
 */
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
    public partial struct DisablePhysicsCDGhostComponentSerializer: IGhostSerializer
    {
        /// <summary>
        /// Zero, so no change-mask space is reserved for this component.
        /// </summary>
        private const int ChangeMaskBits = 0;

        /// <summary>
        /// Stays false until SetupFunctionPointers succeeds, so GetState retries setup on later
        /// calls.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <summary>
        /// False tells the caller that there are no fields to copy, compare or write.
        /// </summary>
        public bool HasGhostFields => false; 
        /// <summary>
        /// Reported as 0 directly rather than measured, because the empty Snapshot struct would
        /// still measure one byte.
        /// </summary>
        public int SizeInSnapshot => 0;
        
        

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr component)
        {
            // Casts and forwards, but the target method ignores both values, so neither pointer is
            // dereferenced.
            CopyToSnapshotGenerated(
                in serializerState,
                ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot),
                in GhostComponentSerializer.TypeCast<DisablePhysicsCD>(component));
        }
        
        /// <summary>
        /// Empty: the component contributes no field values to the snapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in DisablePhysicsCD component)
        {
        }
        /// <summary>
        /// Empty: receiving snapshots leaves the component's memory untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref DisablePhysicsCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
        }
        /// <summary>
        /// Empty: restoring from a backup changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref DisablePhysicsCD component, in DisablePhysicsCD backup)
        {
        }
        /// <summary>
        /// Empty: with no fields there is nothing to extrapolate.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }
        /// <summary>
        /// Writes no bits, in line with ChangeMaskBits = 0, so the mask buffer at startOffset is
        /// left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
        }
        /// <summary>
        /// Writes nothing, so the writer's position is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }
        
        /// <summary>
        /// Empty like SerializeGenerated, so the combined path also leaves the stream and the mask
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }
        /// <summary>
        /// Reads nothing, so the reader's position is unchanged and the next data in the stream is
        /// read from the same spot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel  ,IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
        }
        
        /// <summary>
        /// Builds the registration on the first call and rebuilds it on each later call until setup
        /// succeeds.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // ComponentSize is measured from DisablePhysicsCD itself, independent of the empty
                // snapshot.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 0ul,
                    ComponentType = ComponentType.ReadWrite<DisablePhysicsCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<DisablePhysicsCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 7900750979391449980ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 1,
                };
                // A zero-sized component has no data, so its size is reported as 0.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Overrides the SnapshotSize set above, because SizeOf on the empty Snapshot
                // returns 1. Zero keeps the value consistent with SizeInSnapshot.
                s_State.SnapshotSize = 0;
                // The setup result decides whether the cached state counts as ready.
                s_StateInitialized = ComponentSerializationHelper<DisablePhysicsCD, Snapshot, DisablePhysicsCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        #region IGhostSerializer

        /// <summary>
        /// Gives the pointer casts and method signatures a snapshot type to use; it holds no data.
        /// </summary>
        public struct Snapshot { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly][NoAlias] IntPtr snapshotBefore, [ReadOnly][NoAlias] IntPtr snapshotAfter)
        {
            // Forwards to an empty method; the component and both snapshot pointers are cast but
            // never accessed.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<DisablePhysicsCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Both steps are empty here, so Serialize writes neither mask bits nor stream data.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Forwards to an empty method, so nothing is written.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline0, [ReadOnly][NoAlias] IntPtr baseline1, [ReadOnly][NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies an empty struct; the prediction step that follows does nothing with it.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly][NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline)
        {
            // Forwards to an empty method, so neither the stream nor the snapshot memory is
            // touched.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Each interface member forwards to the matching public method, so both call paths behave
        /// the same.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr component)
            => CopyToSnapshot(in serializerState, snapshot, component);


        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias] IntPtr snapshotBefore, [NoAlias] IntPtr snapshotAfter)
            => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2,
            ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2,
                ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);

        #endregion
    }
}
