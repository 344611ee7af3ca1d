/*
 * Registers BurningConditionCD with Unity NetCode ghost serialization while carrying no field data
 * for it. Snapshot is an empty struct, ChangeMaskBits is 0, and every private generated method has
 * an empty body. As a result the public CopyToSnapshot, CopyFromSnapshot, Serialize,
 * SerializeCombined, SerializeWithPredictedBaseline and Deserialize paths view the pointers as
 * typed structs and then do nothing with them. GetState still builds a full State description in
 * static fields and registers function pointers, with SnapshotSize forced to 0.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.NetCode;
using Unity.Transforms;
using Unity.Mathematics;
using Vellatix.ECS.Components;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct BurningConditionCDGhostComponentSerializer : IGhostSerializer
    {
        
        /// <summary>
        /// No ghost fields means no change bits, so this component uses no space in the change mask
        /// at startOffset.
        /// </summary>
        private const int ChangeMaskBits = 0;
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        
        /// <summary>
        /// Shared by every instance; s_State is rebuilt on each GetState call until
        /// s_StateInitialized becomes true.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;


        /// <summary>
        /// Both values say the component adds no data to a snapshot, matching the empty Snapshot
        /// struct.
        /// </summary>
        public bool HasGhostFields => false;
        public int SizeInSnapshot => 0;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // The snapshot pointer is still viewed as the empty Snapshot type, but the target
            // method copies nothing, so no snapshot memory is touched.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<BurningConditionCD>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in BurningConditionCD component)
        {
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref BurningConditionCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref BurningConditionCD component, in BurningConditionCD backup)
        {
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated([NoAlias][ReadOnly] in Snapshot snapshot, [NoAlias][ReadOnly] in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated([NoAlias][ReadOnly] in Snapshot snapshot, [NoAlias][ReadOnly] in Snapshot baseline, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated([NoAlias][ReadOnly] in Snapshot snapshot, [NoAlias][ReadOnly] in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
        }
        /// <summary>
        /// Lazily fills s_State with the registration data for this component and returns a copy of
        /// it.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // GhostFieldsHash is 0 here, unlike a serializer that carries fields; the other
                // settings are still passed to SetupFunctionPointers.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 0,
                    ComponentType = ComponentType.ReadWrite<BurningConditionCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<BurningConditionCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 3096236970127480626,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 1
                };
                // A zero-sized component type reports ComponentSize 0 instead of the
                // UnsafeUtility.SizeOf result.
                if (s_State.ComponentType.IsZeroSized)
                {
                    s_State.ComponentSize = 0;
                }
                // An empty C# struct still has a nonzero size, so this overrides the
                // SizeOf<Snapshot> value to keep the registered snapshot size at 0, in line with
                // SizeInSnapshot.
                s_State.SnapshotSize = 0;
                // The flag takes the setup result, so a false result leaves the state
                // uninitialized and GetState will retry.
                s_StateInitialized = ComponentSerializationHelper<BurningConditionCD,Snapshot, BurningConditionCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Empty placeholder that exists only so the generic helper and the TypeCast calls have a
        /// Snapshot type to refer to.
        /// </summary>
        public struct Snapshot { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            // Forwards to an empty body, so the component is never written from snapshot data.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<BurningConditionCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Both calls are no-ops here; the mask-then-write order matches the serializers that
            // do carry fields.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Forwards to an empty body, so neither the writer nor changeMaskData is written.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The local copy of baseline0 is an empty struct and the prediction and serialize
            // calls after it do nothing.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            // Forwards to an empty body, so the reader position is not advanced for this
            // component.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit IGhostSerializer members forward to the public methods of the same name
        /// with identical arguments.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
            => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
            => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
