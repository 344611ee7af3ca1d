/*
 * Converts a PetOwnerCD component, which holds a reference to a pet entity, to and from a Unity
 * NetCode ghost snapshot. An Entity handle means nothing in another world, so the write side
 * stores the pet's ghost id and spawn tick, and the read side looks that pair up in the receiving
 * world's ghost map to get a local entity back. Snapshots are delta-encoded against a baseline,
 * with a single change-mask bit covering both snapshot fields. The static State is built once on
 * the first GetState call and then reused, and the public IntPtr entry points cast raw snapshot
 * and component memory to typed structs before forwarding to private helpers.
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

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public unsafe partial struct PetOwnerCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Network form of the pet reference. An id of 0 paired with the invalid tick's serialized
        /// data means there was no ghost pet to reference when the snapshot was taken.
        /// </summary>
        public struct Snapshot
        {
            public int PetEntity;
            public uint PetEntitySpawnTick;
        }

        /// <summary>
        /// One bit covers both snapshot fields because the id and the spawn tick together name a
        /// single ghost. The bit is set when either field differs from the baseline.
        /// </summary>
        private const int ChangeMaskBits = 1;
        
        /// <summary>
        /// This flag becomes true only when SetupFunctionPointers returns true, so a setup that
        /// reports failure is attempted again on the next GetState call.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;
        /// <summary>
        /// Fast path: once the flag is set, the cached State is returned as a copy and no setup
        /// runs.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
                GetStateSlow(ref state);
            return s_State;
        }
        
        /// <summary>
        /// Kept out of line so that GetState's common path stays small and the setup code is not
        /// inlined into every caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetStateSlow(ref SystemState state)
        {
            // Snapshot and component sizes come from the struct layouts, so adding a field to
            // Snapshot changes SnapshotSize without any edit here. The send mask includes both
            // predicted and interpolated clients, and the owner receives the component too.
            s_State = new GhostComponentSerializer.State{
                GhostFieldsHash = 16573961985553786854,
                ComponentType = ComponentType.ReadWrite<PetOwnerCD>(),
                ComponentSize = UnsafeUtility.SizeOf<PetOwnerCD>(),
                SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                ChangeMaskBits = ChangeMaskBits,
                PrefabType = GhostPrefabType.All,
                SendMask = GhostSendType.OnlyPredictedClients | GhostSendType.OnlyInterpolatedClients,
                SendToOwner = SendToOwnerType.All,
                        VariantHash = 5764019343390999986,
                SerializationStrategyIndex = -1,
                SerializesEnabledBit = 0,
            };
            
            // A component type with no fields reports a size of 0, so no component bytes are
            // copied for it.
            if (s_State.ComponentType.IsZeroSized)
                s_State.ComponentSize = 0;
            
            // The helper fills s_State with function pointers into this serializer; its return
            // value decides whether later GetState calls can skip setup.
            s_StateInitialized = ComponentSerializationHelper<PetOwnerCD, Snapshot, PetOwnerCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
        }
        
        /// <summary>
        /// Layout figures the ghost system reads: one mask bit, and a snapshot the size of
        /// Snapshot, which is an int plus a uint (8 bytes on the usual layout).
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            // Only the component and the two snapshots are cast here; the helper decides what to
            // read from them.
            ref var componentData = ref GhostComponentSerializer.TypeCast<PetOwnerCD>(component);
            ref readonly var snapshotBeforeData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore);
            ref readonly var snapshotAfterData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter);
            CopyFromSnapshotGenerated(in deserializerState, ref componentData, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in snapshotBeforeData, in snapshotAfterData);
        }
        /// <summary>
        /// The two steps must stay in this order. CalculateChangeMaskGenerated writes the mask bit
        /// into changeMaskData, and SerializeGenerated reads that bit back to decide whether to
        /// write the values.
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
        /// Single-pass variant: the helper compares, writes and stores the mask itself, so no
        /// separate mask step is needed first.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            ref readonly var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var baselineData = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline);
            SerializeCombinedGenerated(in snapshotData, in baselineData, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Encodes the snapshot against a baseline extrapolated from three earlier snapshots
        /// instead of against one stored baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            ref readonly var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var baseline1Data = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline1);
            ref readonly var baseline2Data = ref GhostComponentSerializer.TypeCast<Snapshot>(baseline2);
            // Taken by value rather than by ref, so PredictDeltaGenerated overwrites a local copy
            // and the stored baseline0 memory stays untouched.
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
        /// The explicit interface members only forward to the public methods, so both call paths
        /// share the same behaviour.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
        {
            CopyToSnapshot(serializerState, snapshot, component);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            ref var snapshotData = ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot);
            ref readonly var componentData = ref GhostComponentSerializer.TypeCast<PetOwnerCD>(component);
            CopyToSnapshotGenerated(in serializerState, ref snapshotData, in componentData);
        }
        /// <summary>
        /// The fields are reset to "no ghost" first. A pet entity without a GhostInstance,
        /// including Entity.Null, therefore serializes as id 0 with the invalid tick and does not
        /// keep stale values from a reused snapshot buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in PetOwnerCD component)
        {
            snapshot.PetEntity = 0;
            snapshot.PetEntitySpawnTick = NetworkTick.Invalid.SerializedData;
            // The pet is only encodable when the server knows it as a ghost; otherwise the reset
            // values above stay.
            if (serializerState.GhostFromEntity.HasComponent(component.PetEntity))
            {
                var ghostInstance = serializerState.GhostFromEntity[component.PetEntity];
                snapshot.PetEntity = ghostInstance.ghostId;
                snapshot.PetEntitySpawnTick = ghostInstance.spawnTick.SerializedData;
            }
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        /// <summary>
        /// Reads snapshotBefore only; the interpolation factors and snapshotAfter are not used. The
        /// component is cleared first, so an id of 0 or a ghost that is not yet in the local
        /// GhostMap leaves PetEntity as Entity.Null instead of a stale handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PetOwnerCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.PetEntity = Entity.Null;
            // The lookup key is the id and the spawn tick together. Example: id 7 spawned at tick
            // 300 does not match a map entry for id 7 spawned at tick 120, and then PetEntity
            // stays Entity.Null.
            if (snapshotBefore.PetEntity != 0 && deserializerState.GhostMap.TryGetValue(new SpawnedGhost {ghostId = snapshotBefore.PetEntity, spawnTick = new NetworkTick {SerializedData = snapshotBefore.PetEntitySpawnTick}}, out var ghostEntityPetEntity))
            {
                component.PetEntity = ghostEntityPetEntity;
            }
        }
        /// <summary>
        /// The backup already holds a local Entity, so the handle is copied directly with no
        /// ghost-map lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref PetOwnerCD component, in PetOwnerCD backup)
        {
            component.PetEntity = backup.PetEntity;
        }
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Replaces the fields of the copied baseline0 with values the predictor extrapolates from
        /// the baselines. A good prediction makes the later deltas small or leaves the mask bit
        /// clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The ghost id is predicted from its values in baseline0, baseline1 and baseline2.
            snapshot.PetEntity = predictor.PredictInt(snapshot.PetEntity, baseline1.PetEntity, baseline2.PetEntity);
            snapshot.PetEntitySpawnTick = (uint) predictor.PredictInt((int)snapshot.PetEntitySpawnTick, (int)baseline1.PetEntitySpawnTick, baseline2.PetEntity);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Example: baseline (id 5, tick 100) and snapshot (id 5, tick 120) give mask 1 because the
        /// tick differs. Identical pairs give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            uint changeMask = 0U;
            if (snapshot.PetEntity != baseline.PetEntity || snapshot.PetEntitySpawnTick != baseline.PetEntitySpawnTick)
                changeMask |= 1;
            // Stores the one mask bit at startOffset inside the shared change-mask buffer, which
            // other components also use.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// The bit is read from changeMaskData rather than recomputed, so the mask must already be
        /// stored. When the bit is clear nothing is written, and DeserializeGenerated relies on the
        /// same bit to know that nothing follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
            {
                // The int and the uint are written in this order, as deltas against the baseline
                // using the shared compression model. The reader must consume them in the same
                // order.
                writer.WritePackedIntDelta(snapshot.PetEntity, baseline.PetEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.PetEntitySpawnTick, baseline.PetEntitySpawnTick, compressionModel);
            }
        }
        /// <summary>
        /// Same comparison and bit layout as CalculateChangeMaskGenerated, but the values are
        /// written in the same pass. The mask is stored afterwards, so nothing earlier in this call
        /// depends on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = 0U;
            if (snapshot.PetEntity != baseline.PetEntity || snapshot.PetEntitySpawnTick != baseline.PetEntitySpawnTick)
                changeMask |= 1;
            if ((changeMask & (1 << 0)) != 0)
            {
                writer.WritePackedIntDelta(snapshot.PetEntity, baseline.PetEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.PetEntitySpawnTick, baseline.PetEntitySpawnTick, compressionModel);
            }
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
        /// <summary>
        /// Mirrors SerializeGenerated. When the bit is set, both values are decoded relative to the
        /// baseline. Otherwise no bits are read and the baseline is copied, so the snapshot always
        /// ends up complete.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
            {
                // The read order matches the write order: the packed int id first, then the packed
                // uint tick.
                snapshot.PetEntity = reader.ReadPackedIntDelta(baseline.PetEntity, compressionModel);
                snapshot.PetEntitySpawnTick = reader.ReadPackedUIntDelta(baseline.PetEntitySpawnTick, compressionModel);
            }
            else
            {
                // With the bit clear, the stream holds nothing for this component, so both fields
                // come unchanged from the baseline.
                snapshot.PetEntity = baseline.PetEntity;
                snapshot.PetEntitySpawnTick = baseline.PetEntitySpawnTick;
            }
        }
    }
}
