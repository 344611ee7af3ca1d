/*
 * Replicates WallBossHeadRefCD's headEntity reference by storing the referenced ghost's id and
 * spawn tick, taken from GhostFromEntity, and mapping that pair back to a local entity through
 * GhostMap when reading. Public entry points reinterpret raw pointers with TypeCast and forward to
 * private helpers, as with other ghost serializers. A single change bit covers both snapshot
 * fields, so when either differs both are written as packed deltas, and Deserialize reads them
 * back in the same order. SerializeWithPredictedBaseline predicts a baseline from three older
 * snapshots before the mask-and-write path, and GetState builds and caches the registration State
 * in static fields.
 */
using System.Runtime.CompilerServices;
using AOT;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using UnityEngine.Scripting;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct WallBossHeadRefCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// The entity reference travels as a ghost id plus spawn tick pair rather than as an Entity
        /// value.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// Ghost id of the referenced entity, or 0 when it has no ghost entry;
            /// CopyFromSnapshotGenerated treats 0 as no reference.
            /// </summary>
            public int headEntity;
            /// <summary>
            /// Serialized spawn tick of the referenced ghost, or NetworkTick.Invalid's data when
            /// there is none.
            /// </summary>
            public uint headEntitySpawnTick;
        }
        /// <summary>
        /// A single bit covers both fields; mask calls below use width 1 at startOffset + 0.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Set only from SetupFunctionPointers' return value, so a false result makes the next
        /// GetState call build the state again.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]nint snapshot, [NoAlias, ReadOnly]nint component)
        {
            // TypeCast reinterprets the raw addresses, so the caller must pass memory laid out as
            // Snapshot and WallBossHeadRefCD.
            CopyToSnapshotGenerated(serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<WallBossHeadRefCD>(component));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in WallBossHeadRefCD component)
        {
            // Defaults are written first so that a head entity with no ghost entry, including a
            // null one, leaves id 0 and an invalid tick instead of stale data.
            snapshot.headEntity = default;
            snapshot.headEntitySpawnTick = NetworkTick.Invalid.SerializedData;
            // Only entities found in the GhostFromEntity lookup have an id to send.
            if(serializerState.GhostFromEntity.HasComponent(component.headEntity))
            {
                var __ghostInstance = serializerState.GhostFromEntity[component.headEntity];
                snapshot.headEntity = __ghostInstance.ghostId;
                // The spawn tick is sent with the id so the receiver's lookup is keyed on both.
                snapshot.headEntitySpawnTick = __ghostInstance.spawnTick.SerializedData;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref WallBossHeadRefCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Cleared first so the component ends as the default entity whenever the id is 0 or no
            // map entry matches.
            component.headEntity = default;
            // Only snapshotBefore is consulted; interpolation factors and snapshotAfter are not
            // used for an entity reference.
            if(snapshotBefore.headEntity != 0)
            {
                
                {
                    // The key combines ghost id and spawn tick, so an entry with the same id but
                    // another spawn tick does not match and headEntity stays default.
                    if(deserializerState.GhostMap.TryGetValue(new SpawnedGhost{ghostId = snapshotBefore.headEntity,spawnTick = new NetworkTick{SerializedData = snapshotBefore.headEntitySpawnTick}},out var __ghostEntity))
                    {
                        component.headEntity = __ghostEntity;
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref WallBossHeadRefCD component, in WallBossHeadRefCD backup)
        {
            // Only headEntity is restored from the backup copy.
            component.headEntity = backup.headEntity;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Predicts the ghost id from the two older baselines; the result replaces the caller's
            // local copy of baseline0.
            snapshot.headEntity = predictor.PredictInt(snapshot.headEntity, baseline1.headEntity, baseline2.headEntity);
            snapshot.headEntitySpawnTick = (uint)predictor.PredictInt((int) snapshot.headEntitySpawnTick, (int) baseline1.headEntitySpawnTick, baseline2.headEntity);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset)
        {
            // Example: id 7 in both but spawn tick 100 against 120 still sets the bit, and then
            // both fields are written.
            var changeMask = (snapshot.headEntity != baseline.headEntity || snapshot.headEntitySpawnTick != baseline.headEntitySpawnTick) ? 1u : 0u;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated just stored, so that method
            // must run first.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if((changeMask & (1 << 0)) != 0)
            {
                // Id then tick: DeserializeGenerated reads them in this same order, so both sides
                // must change together.
                writer.WritePackedIntDelta(snapshot.headEntity, baseline.headEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.headEntitySpawnTick, baseline.headEntitySpawnTick, compressionModel);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask is computed inline, the data is written, and only then is the bit stored,
            // so no separate mask pass is needed on this path.
            var changeMask = (snapshot.headEntity != baseline.headEntity || snapshot.headEntitySpawnTick != baseline.headEntitySpawnTick) ? 1u : 0u;
            if((changeMask & (1 << 0)) != 0)
            {
                writer.WritePackedIntDelta(snapshot.headEntity, baseline.headEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.headEntitySpawnTick, baseline.headEntitySpawnTick, compressionModel);
            }
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if((changeMask & (1 << 0)) != 0)
            {
                // Reads in the order written, id then tick, each as a delta against the same
                // baseline.
                snapshot.headEntity = reader.ReadPackedIntDelta(baseline.headEntity, compressionModel);
                snapshot.headEntitySpawnTick = reader.ReadPackedUIntDelta(baseline.headEntitySpawnTick, compressionModel);
            }
            else
            {
                // With the bit clear neither field was written, so both are copied from the
                // baseline to keep the snapshot complete.
                snapshot.headEntity = baseline.headEntity;
                snapshot.headEntitySpawnTick = baseline.headEntitySpawnTick;
            }
        }

        /// <summary>
        /// Returns the cached State, building it only while s_StateInitialized is false; the hash
        /// values are carried as they stand.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State{
                    GhostFieldsHash = 16573961985553786854ul,
                    ComponentType = ComponentType.ReadWrite<WallBossHeadRefCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<WallBossHeadRefCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 13578476701398384382ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };

                // Zero-sized component types report a size of 0 instead of the SizeOf result.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Registers the function pointers; only a true result stops later calls from
                // rebuilding the state.
                s_StateInitialized = ComponentSerializationHelper<WallBossHeadRefCD, Snapshot, WallBossHeadRefCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<WallBossHeadRefCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The var copies the struct out of baseline0's memory, so prediction changes only this
            // local.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Mask and delta are both measured against the predicted baseline instead of
            // baseline0.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members only forward to the public methods of the same name.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]nint snapshot, [NoAlias, ReadOnly]nint component) => CopyToSnapshot(serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter) => CopyFromSnapshot(serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0,baseline1,baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline) => Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
