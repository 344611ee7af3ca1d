/*
 * Replicates a component type that has no ghost fields, through the network-code ghost serializer
 * interface. The public entry points cast raw snapshot, baseline and component addresses to typed
 * references and pass them to private helpers. All of those helpers have empty bodies, so no field
 * bytes are written or read. Explicit interface members forward to the public methods. GetState
 * builds the per-type serializer description once and caches it in static fields. The description
 * reports zero change-mask bits and zero snapshot size, and it marks the enabled bit as
 * serialized.
 */
using System.Runtime.CompilerServices;
using Vellatix.ECS.Components;
using Unity.Collections;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct AffectedByAcidConditionCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Has no members, but it is still the snapshot type used by the casts below and by the
        /// ComponentSerializationHelper type arguments in GetState.
        /// </summary>
        public struct Snapshot
        {
        }
        
        /// <summary>
        /// With zero bits, no part of the shared change-mask buffer belongs to this component, and
        /// the change-mask helpers below write or read no bits.
        /// </summary>
        private const int ChangeMaskBits = 0;
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]nint snapshot, [NoAlias, ReadOnly]nint component)
        {
            // Casts both addresses at offset 0 and hands the typed references to
            // CopyToSnapshotGenerated, whose empty body leaves the snapshot memory untouched.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<AffectedByAcidConditionCD>(component,0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in AffectedByAcidConditionCD component)
        {
        }

        /// <summary>
        /// Leaves the component unchanged; the interpolation factors and both snapshots are
        /// accepted but not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref AffectedByAcidConditionCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
        }

        /// <summary>
        /// Empty, so restoring from a backup changes no component data.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref AffectedByAcidConditionCD component, in AffectedByAcidConditionCD backup)
        {
        }

        /// <summary>
        /// These match the empty Snapshot. SizeInSnapshot reports 0 rather than the one byte an
        /// empty C# struct still occupies.
        /// </summary>
        public bool HasGhostFields => false;
        public int SizeInSnapshot => 0;

        /// <summary>
        /// Has nothing to extrapolate, so in SerializeWithPredictedBaseline the predicted baseline
        /// stays an exact copy of baseline0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        /// <summary>
        /// Writes no bits into changeMaskData, which agrees with ChangeMaskBits being 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset)
        {
        }
        /// <summary>
        /// Writes nothing, so the writer position is the same after Serialize, SerializeCombined
        /// and SerializeWithPredictedBaseline as before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }

        /// <summary>
        /// Reads nothing from the stream and leaves the snapshot as it is, so the reader position
        /// is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<AffectedByAcidConditionCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Runs prediction, then change-mask calculation, then writing, with each step working
        /// against the predicted local copy rather than baseline0 itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref result to a var makes a value copy, so prediction can never write
            // into the memory at baseline0.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// Explicit interface members forward to the public methods with the same arguments and add
        /// no logic.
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

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }

#pragma warning disable CS0162
        /// <summary>
        /// This flag and the cached description are static, so every caller of GetState shares
        /// them.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Returns the cached description, building it on the first call or on any later call after
        /// SetupFunctionPointers returned false, because the flag takes that return value.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (s_StateInitialized == false)
            {
                // PrefabType covers interpolated, predicted and server prefabs, and SendMask
                // limits sending to predicted clients. SerializesEnabledBit set to 1 marks the
                // component's enabled state for replication even though there are no ghost fields.
                s_State = new GhostComponentSerializer.State {
                    GhostFieldsHash = 0,
                    ComponentType = ComponentType.ReadWrite<AffectedByAcidConditionCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<AffectedByAcidConditionCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.InterpolatedClient|GhostPrefabType.PredictedClient|GhostPrefabType.Server,
                    SendMask = GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.SendToOwner | SendToOwnerType.SendToNonOwner,
                    VariantHash = 1930054017770662420,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 1,
                };
                // For a zero-sized component type, ComponentSize is forced to 0, overriding
                // SizeOf, which reports at least one byte for any struct.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Runs unconditionally and overrides the SnapshotSize set just above. This drops
                // the one byte SizeOf reports for the empty Snapshot, so no snapshot space is
                // reserved, which agrees with SizeInSnapshot.
                s_State.SnapshotSize = 0;
                // Runs after the size fields are final, because the helper receives s_State by
                // reference. Its boolean result decides whether later calls reuse the cache.
                s_StateInitialized = ComponentSerializationHelper<AffectedByAcidConditionCD, Snapshot, AffectedByAcidConditionCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // If setup failed, the partly set up s_State is still returned, and the next call
            // builds it again.
            return s_State;
        }
#pragma warning restore 162
    }
}
