/*
 * Lets Unity NetCode replicate the InfectedWithMoldConditionCD component on ghosts without
 * carrying any field data. The snapshot type is empty, the change mask is zero bits wide, and
 * every per-field step has an empty body. NetCode reaches the struct through raw nint pointers,
 * either through the explicit IGhostSerializer members or through the public methods those members
 * forward to. Each public method casts its pointers to typed references and calls the matching
 * private step. GetState builds a description of the component once, caches it in static fields,
 * and registers function pointers for these methods; that description asks for the component's
 * enabled bit to be serialized and limits sending to predicted clients.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;

using Vellatix.ECS.Components;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct InfectedWithMoldConditionCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Zero because the component has no ghost fields; it sizes both the change mask reported
        /// by ChangeMaskSizeInBits and the one stored in the state, so no mask bits are reserved
        /// for this component.
        /// </summary>
        private const int ChangeMaskBits = 0;
        /// <summary>
        /// Stays false until SetupFunctionPointers reports success, so a failed setup makes the
        /// next GetState call build the state again.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Cached description returned by GetState; because it is static, one copy is shared by
        /// every instance and every call.
        /// </summary>
        private static GhostComponentSerializer.State s_State;
        public int ChangeMaskSizeInBits { get { return ChangeMaskBits; } }

        /// <summary>
        /// False matches the empty Snapshot and the zero-bit change mask: there is no field to
        /// copy, compare or write.
        /// </summary>
        public bool HasGhostFields { get { return false; } }

        /// <summary>
        /// Zero bytes, agreeing with the SnapshotSize that GetState forces to 0.
        /// </summary>
        public int SizeInSnapshot { get { return 0; } }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias] [ReadOnly] nint component)
        {
            // Reinterprets the raw snapshot and component pointers as typed references, then
            // delegates; the callee is empty, so the snapshot buffer is left as it was.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCD>(component));
        }

        /// <summary>
        /// Has no body because Snapshot has no fields to fill from the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshot, in InfectedWithMoldConditionCD component)
        {
        }

        /// <summary>
        /// Both snapshots and the interpolation factors are accepted but unread; with no fields,
        /// nothing is written into the component, so it keeps its current value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState,
                                ref InfectedWithMoldConditionCD component,
                                float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw,
                                in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshotBefore, in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshotAfter)
        {
        }

        /// <summary>
        /// Nothing to restore, since no replicated field can differ from the backup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref InfectedWithMoldConditionCD component, in InfectedWithMoldConditionCD backup)
        {
        }

        /// <summary>
        /// No field to extrapolate from baseline1 and baseline2, so predictor is not advanced and
        /// the predicted baseline keeps baseline0's contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshot, in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot baseline1, in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        /// <summary>
        /// Writes no bits at changeMaskData from startOffset, which is consistent with
        /// ChangeMaskBits being 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshot, in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
        }

        /// <summary>
        /// Writes nothing to writer, because a zero-bit mask leaves no changed fields to encode.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private unsafe void SerializeGenerated(in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshot, in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }

        /// <summary>
        /// Empty like SerializeGenerated, so the combined path also writes no bytes for this
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private unsafe void SerializeCombinedGenerated(in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshot, in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }

        /// <summary>
        /// Reads nothing from reader, so the stream position is unchanged and the snapshot stays
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private unsafe void DeserializeGenerated(
            ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot snapshot, in InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot baseline)
        {
        }

        /// <summary>
        /// Builds the state lazily on the first call and returns the cached value afterwards; the
        /// system state is passed through so the function pointers can be set up against it.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // GhostFieldsHash is 0 because there are no fields. PrefabType All applies the
                // serializer to every prefab type. SendMask restricts sending to predicted
                // clients. SerializesEnabledBit 1 asks for the enabled bit to be sent even though
                // no field data is.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 0,
                    ComponentType = ComponentType.ReadWrite<InfectedWithMoldConditionCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<InfectedWithMoldConditionCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 6099367491256488284UL,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 1
                };
                // A zero-sized type takes no component storage, so its reported size is set to 0
                // rather than left at what SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // An empty C# struct still has a SizeOf of 1 byte, so the size is forced to 0 here
                // to reserve no snapshot bytes; this must agree with SizeInSnapshot.
                s_State.SnapshotSize = 0;
                // Initialization counts as done only when setup returns true; until then, every
                // call rebuilds the state fields above and tries again.
                s_StateInitialized = ComponentSerializationHelper<InfectedWithMoldConditionCD, InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot, InfectedWithMoldConditionCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Empty layout, so every TypeCast to Snapshot in this struct views a buffer that holds no
        /// fields.
        /// </summary>
        public struct Snapshot { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias] [ReadOnly] nint snapshotBefore, [NoAlias] [ReadOnly] nint snapshotAfter)
        {
            // Casts the component pointer and both snapshot pointers to typed references; the two
            // snapshots are passed as read-only inputs.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias] [ReadOnly] nint snapshot, [NoAlias] [ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The change mask is computed before serializing because SerializeGenerated reads the
            // bits at changeMaskData from startOffset; in this struct both steps are empty.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias] [ReadOnly] nint snapshot, [NoAlias] [ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Unlike Serialize, this path skips the separate change-mask step and hands
            // changeMaskData straight to SerializeCombinedGenerated.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias] [ReadOnly] nint snapshot, [NoAlias] [ReadOnly] nint baseline0, [NoAlias] [ReadOnly] nint baseline1, [NoAlias] [ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local so that PredictDeltaGenerated can adjust the predicted
            // baseline without writing into the caller's baseline buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(baseline0);
            // Prediction uses the two older baselines to adjust the local copy; here it is empty,
            // so the copy stays equal to baseline0.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(baseline2), ref predictor);
            // Both the mask calculation and the write compare against the predicted copy rather
            // than the raw baseline0.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias] [ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias] [ReadOnly] nint baseline)
        {
            // Fills the snapshot at the given pointer, using baseline for delta decoding; here it
            // is empty, so nothing is read.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<InfectedWithMoldConditionCDGhostComponentSerializer.Snapshot>(baseline));
        }
        /// <summary>
        /// Each explicit IGhostSerializer member below forwards to the public method of the same
        /// name, which performs the pointer casts.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, [NoAlias] nint component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component,
                                float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw,
                                nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Serialize(nint snapshot, nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias] nint changeMask, int startOffset, [NoAlias] nint snapshot, [NoAlias] nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
