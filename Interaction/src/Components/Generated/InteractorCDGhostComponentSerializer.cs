/*
 * Turns the InteractorCD component's single entity reference into network snapshot data and back.
 * CopyToSnapshot swaps the entity for a ghost id plus spawn tick through GhostFromEntity, and
 * CopyFromSnapshot turns that pair back into a local entity through GhostMap. The Serialize
 * variants write the snapshot as packed deltas against a baseline, gated by a one-bit change mask.
 * Deserialize reads them back against the same baseline. GetState builds the serializer
 * description into static fields and registers function pointers that call back into this struct.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

using UnityEngine;
using UnityEngine.Scripting;

namespace Interaction.Components.Generated
{
    [BurstCompile]
    public partial struct InteractorCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// A single bit covers both snapshot fields, so the id and the spawn tick are always sent
        /// or skipped together.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Taken from the Snapshot layout: one int and one uint, 8 bytes.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Network form of the entity reference. A ghost id of 0 stands for no reference.
        /// </summary>
        public struct Snapshot
        {
            public int currentClosestInteractable;
            public uint currentClosestInteractableSpawnTick;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [ReadOnly, NoAlias] IntPtr component)
            => CopyToSnapshotGenerated(
                in serializerState,
                ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0),
                in GhostComponentSerializer.TypeCast<InteractorCD>(component, 0));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(
            in GhostSerializerState serializerState,
            ref Snapshot snapshot,
            in InteractorCD component)
        {
            // Starting from 0 and an invalid tick means an entity with no GhostFromEntity entry is
            // sent as no reference.
            snapshot.currentClosestInteractable = 0;
            snapshot.currentClosestInteractableSpawnTick = NetworkTick.Invalid.SerializedData;
            if(serializerState.GhostFromEntity.HasComponent(component.currentClosestInteractable))
            {
                // Both the ghost id and the spawn tick are stored, because the receiver only
                // resolves the reference when both match a ghost it knows.
                var __ghostFromEntity = serializerState.GhostFromEntity[component.currentClosestInteractable];
                snapshot.currentClosestInteractable = __ghostFromEntity.ghostId;
                snapshot.currentClosestInteractableSpawnTick = __ghostFromEntity.spawnTick.SerializedData;
            }
        }

        /// <summary>
        /// Only snapshotBefore is read. The interpolation factors and snapshotAfter are ignored, so
        /// the reference switches from one snapshot to the next without blending.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState,
            ref InteractorCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw,
            in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Cleared first, so a zero id or an id/tick pair missing from this client's GhostMap
            // leaves Entity.Null.
            component.currentClosestInteractable = Entity.Null;
            if(snapshotBefore.currentClosestInteractable != 0)
            {
                // The lookup key is the id and the spawn tick together, so a matching id with a
                // different tick does not resolve.
                if(deserializerState.GhostMap.TryGetValue(new SpawnedGhost
                   {
                        ghostId = snapshotBefore.currentClosestInteractable,
                        spawnTick = new NetworkTick{SerializedData = snapshotBefore.currentClosestInteractableSpawnTick}
                   }, out var __ghostSpawnedGhost))
                {
                    component.currentClosestInteractable = __ghostSpawnedGhost;
                }
            }
        }

        /// <summary>
        /// The backup is already in component form, so the entity is copied back directly with no
        /// ghost lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(
            ref InteractorCD component,
            in InteractorCD backup)
        {
            component.currentClosestInteractable = backup.currentClosestInteractable;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated( ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // On entry, snapshot holds a copy of baseline0. PredictInt derives a predicted value
            // from it and the two older baselines, and that result becomes the baseline the delta
            // is written against.
            snapshot.currentClosestInteractable = predictor.PredictInt(snapshot.currentClosestInteractable, baseline1.currentClosestInteractable, baseline2.currentClosestInteractable);;
            snapshot.currentClosestInteractableSpawnTick = (uint) predictor.PredictInt((int)snapshot.currentClosestInteractableSpawnTick, (int)baseline1.currentClosestInteractableSpawnTick, baseline2.currentClosestInteractable);;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(
            in Snapshot snapshot,
            in Snapshot baseline,
            [NoAlias] IntPtr changeMaskData,
            int startOffset)
        {
            // Bit 0 is set when either field differs. For example, the same id 7 with a new spawn
            // tick still gives 1, so both values are resent.
            var changeMask = (uint)((snapshot.currentClosestInteractable != baseline.currentClosestInteractable || snapshot.currentClosestInteractableSpawnTick != baseline.currentClosestInteractableSpawnTick) ? 1 : 0);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(
            in Snapshot snapshot,
            in Snapshot baseline,
            [NoAlias] IntPtr changeMaskData,
            int startOffset,
            ref DataStreamWriter writer,
            in StreamCompressionModel compressionModel)
        {
            // Reads the bit that CalculateChangeMaskGenerated stored at startOffset, so that call
            // must come first, as Serialize and SerializeWithPredictedBaseline do.
            var mask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if((mask & 1u) != 0u)
            {
            // The int is written before the uint. DeserializeGenerated reads them in the same
            // order against the same baseline, so the two must stay in step.
            writer.WritePackedIntDelta(snapshot.currentClosestInteractable, baseline.currentClosestInteractable, compressionModel);
            writer.WritePackedUIntDelta(snapshot.currentClosestInteractableSpawnTick, baseline.currentClosestInteractableSpawnTick, compressionModel);
            }
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(
            in Snapshot snapshot,
            in Snapshot baseline,
            [NoAlias] IntPtr changeMaskData,
            int startOffset,
            ref DataStreamWriter writer,
            in StreamCompressionModel compressionModel)
        {
            // Computes the mask here instead of reading it, then stores it after the data. On
            // return, changeMaskData holds the bit that matches what was written.
            var changeMask = (uint)((snapshot.currentClosestInteractable != baseline.currentClosestInteractable || snapshot.currentClosestInteractableSpawnTick != baseline.currentClosestInteractableSpawnTick) ? 1 : 0);
            if((changeMask & 1u) != 0u)
            {
            writer.WritePackedIntDelta(snapshot.currentClosestInteractable, baseline.currentClosestInteractable, compressionModel);
            writer.WritePackedUIntDelta(snapshot.currentClosestInteractableSpawnTick, baseline.currentClosestInteractableSpawnTick, compressionModel);
            }
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(
            ref DataStreamReader reader,
            in StreamCompressionModel compressionModel,
            IntPtr changeMaskData,
            int startOffset,
            ref Snapshot snapshot,
            in Snapshot baseline)
        {
            // The bit at startOffset must already be filled from the stream before this is called,
            // because it decides whether any values follow.
            var mask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if((mask & 1u) != 0u)
            {
            snapshot.currentClosestInteractable = reader.ReadPackedIntDelta(baseline.currentClosestInteractable, compressionModel);
            snapshot.currentClosestInteractableSpawnTick = reader.ReadPackedUIntDelta(baseline.currentClosestInteractableSpawnTick, compressionModel);
            }
            else
            {
                // When nothing was sent, both fields are copied from the baseline so the snapshot
                // is still complete.
                snapshot.currentClosestInteractable = baseline.currentClosestInteractable;
                snapshot.currentClosestInteractableSpawnTick = baseline.currentClosestInteractableSpawnTick;
            }
        }

        /// <summary>
        /// Set only when SetupFunctionPointers reports success. Until then, each GetState call
        /// rebuilds the state.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Cached serializer description, shared by every caller of GetState.
        /// </summary>
        private static GhostComponentSerializer.State s_State;
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // The state is sent to both predicted and interpolated clients, including the
                // owner. Its sizes come from the component and Snapshot layouts.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<InteractorCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<InteractorCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients|GhostSendType.OnlyInterpolatedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 14847500600468005460,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // A zero-sized component reports 0 here instead of the SizeOf result.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Fills s_State's function pointers for this component, snapshot and serializer
                // combination. The result decides whether the cache counts as ready.
                s_StateInitialized = ComponentSerializationHelper<
                    InteractorCD,
                    Snapshot,
                    InteractorCDGhostComponentSerializer
                    >.SetupFunctionPointers(ref s_State, ref state);
            }
            // Returns a copy of the cached struct.
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly, NoAlias] IntPtr snapshotBefore, [ReadOnly, NoAlias] IntPtr snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<InteractorCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        /// <summary>
        /// The mask is computed from the snapshot and baseline, then used to decide what is
        /// written. Swapping the two calls would write from a stale mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly, NoAlias] IntPtr snapshot, [ReadOnly, NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly, NoAlias] IntPtr snapshot, [ReadOnly, NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        /// <summary>
        /// The predicted baseline, not baseline0, is what the mask and the deltas are measured
        /// against. The reader must rebuild that same prediction to decode the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly, NoAlias] IntPtr snapshot, [ReadOnly, NoAlias] IntPtr baseline0, [ReadOnly, NoAlias] IntPtr baseline1, [ReadOnly, NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local, so the prediction overwrites the copy and not the
            // caller's baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly, NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly, NoAlias] IntPtr baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        /// <summary>
        /// The explicit interface members forward to the public methods above, so both entry points
        /// share one code path.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
