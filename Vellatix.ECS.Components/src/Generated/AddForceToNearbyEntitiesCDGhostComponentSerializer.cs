/*
 * Converts the single boolean field of AddForceToNearbyEntitiesCD to and from a network snapshot
 * for Unity NetCode ghost replication. On the sending side, CopyToSnapshot flattens the component
 * into a one-field Snapshot. Serialize, SerializeCombined or SerializeWithPredictedBaseline then
 * compare it with a baseline snapshot, record a one-bit change mask, and write the value only when
 * that bit is set. On the receiving side, Deserialize rebuilds the Snapshot from the stream, the
 * change mask and the same baseline, and CopyFromSnapshot writes it back into the component.
 * GetState builds the shared static State once and registers the function pointers the runtime
 * calls.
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
    public partial struct AddForceToNearbyEntitiesCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Wire layout of the component: the bool is held as a uint so it can go through the packed
        /// uint delta writer and the integer predictor.
        /// </summary>
        public struct Snapshot
        {
            public uint forceDuringActivationIsInactive;
        }
        /// <summary>
        /// One change-mask bit per Snapshot field, with bit 0 covering
        /// forceDuringActivationIsInactive; every CopyToChangeMask and CopyFromChangeMask call
        /// below passes this same width of 1.
        /// </summary>
        const int ChangeMaskBits = 1;
        /// <summary>
        /// Set only from the result of SetupFunctionPointers, so a failed setup leaves it false and
        /// the next GetState call builds the State again.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Returns the cached static State, building it on first use; the static fields are shared
        /// by every caller of this type.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 1562778582758447388,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // For a component type with no data the size is forced to zero, because SizeOf
                // does not report zero for an empty struct.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // SetupFunctionPointers takes both State and SystemState by ref, and its boolean
                // result alone decides whether the cache counts as ready.
                s_StateInitialized = ComponentSerializationHelper<global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD, Snapshot, AddForceToNearbyEntitiesCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Four bytes, since Snapshot holds one uint.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr component)
        {
            // Reinterprets the raw pointers at offset 0 as typed references, so snapshot must
            // point to a Snapshot and component to an AddForceToNearbyEntitiesCD; no size or null
            // check happens here.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD>(component, 0));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD component)
        {
            // True becomes 1 and false becomes 0, so a snapshot filled here only ever holds 0 or
            // 1.
            snapshot.forceDuringActivationIsInactive = component.forceDuringActivationIsInactive?1u:0;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Takes the value from snapshotBefore alone; the interpolation factors and
            // snapshotAfter are not read, so the flag switches at snapshot boundaries rather than
            // blending. Any nonzero value reads as true.
            component.forceDuringActivationIsInactive = snapshotBefore.forceDuringActivationIsInactive != 0u;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD component, in global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD backup)
        {
            component.forceDuringActivationIsInactive = backup.forceDuringActivationIsInactive;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Runs the flag through the integer predictor using baseline1 and baseline2. The
            // uint-int casts are lossless for 0 and 1, but the predicted result is kept as cast,
            // so it need not stay within 0..1. It only serves as a baseline for the comparison and
            // delta, never as a component value.
            snapshot.forceDuringActivationIsInactive = (uint) predictor.PredictInt((int)snapshot.forceDuringActivationIsInactive, (int)baseline1.forceDuringActivationIsInactive, (int)baseline2.forceDuringActivationIsInactive);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Bit 0 is 1 when the flag differs from the baseline; for example, snapshot 1 against
            // baseline 0 gives mask 1, while equal values give 0.
            uint changeMask = (snapshot.forceDuringActivationIsInactive != baseline.forceDuringActivationIsInactive) ? 1u : 0;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit stored by CalculateChangeMaskGenerated, so that method must run
            // first on the same changeMaskData and startOffset, as Serialize and
            // SerializeWithPredictedBaseline do.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.forceDuringActivationIsInactive, baseline.forceDuringActivationIsInactive, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes the mask, writes the value, and only then stores the mask, doing in one
            // pass what Serialize does in two; the bytes written to the stream are the same.
            uint changeMask = (snapshot.forceDuringActivationIsInactive != baseline.forceDuringActivationIsInactive) ? 1u : 0;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.forceDuringActivationIsInactive, baseline.forceDuringActivationIsInactive, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The receiver reads the same bit the sender stored. When the bit is clear nothing is
            // read and the baseline value is kept, so reads must follow the writer's conditions
            // exactly or the stream falls out of step.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.forceDuringActivationIsInactive = reader.ReadPackedUIntDelta(baseline.forceDuringActivationIsInactive, compressionModel);
            else
                snapshot.forceDuringActivationIsInactive = baseline.forceDuringActivationIsInactive;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] IntPtr snapshotBefore, [NoAlias][ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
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
            // Starts from a local copy of baseline0, so the prediction overwrites this local and
            // not the caller's baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // Both the mask and the delta are taken against the predicted baseline, so the
            // baseline later passed to Deserialize must equal this predicted value for the delta
            // to decode.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline)
        {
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
