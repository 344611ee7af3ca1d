/*
 * Converts two ECS components, BossStatueCD and GiantCicadaBossCD, to and from compact snapshots
 * for Unity NetCode ghost replication. Each serializer copies its component into a Snapshot
 * struct, compares that snapshot with a baseline to build a per-field change mask, and writes only
 * the flagged fields as packed deltas. Deserialize reverses this: it reads the flagged fields and
 * copies the rest from the baseline, and CopyFromSnapshot then turns the snapshot back into
 * component values. The order in which fields are written, and the mask bit each field owns, must
 * match exactly between the write and read paths. GetState builds the per-type registration record
 * once and caches it in static fields.
 */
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
    public partial struct BossStatueCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Snapshot layout for one BossStatueCD. It has three 4-byte fields, so it is 12 bytes,
        /// which is the size SizeInSnapshot and GetState report. Both bools are widened to a uint
        /// holding 0 or 1, so the integer delta packing and the integer predictor can handle them.
        /// </summary>
        public struct Snapshot
        {
            public uint doneLoadingUp;
            public uint hasCrystal;
            public float electricityLoadUpTimer;
        }

        /// <summary>
        /// One change-mask bit per snapshot field: bit 0 is doneLoadingUp, bit 1 is hasCrystal and
        /// bit 2 is electricityLoadUpTimer. Adding a field means raising this count and using the
        /// same new bit in every mask, write and read method below.
        /// </summary>
        private const int ChangeMaskBits = 3;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component)
        {
            // TypeCast reinterprets the raw addresses at offset 0 as the snapshot and component
            // types. Both pointers must therefore point at memory laid out as Snapshot and
            // BossStatueCD; nothing here checks that.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0),
                in GhostComponentSerializer.TypeCast<BossStatueCD>(component, 0));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in BossStatueCD component)
        {
            // The bools become 1u for true and 0u for false. CopyFromSnapshotGenerated treats any
            // nonzero value as true, so the round trip keeps the value.
            snapshot.doneLoadingUp = component.doneLoadingUp ? 1u : 0u;
            snapshot.hasCrystal = component.hasCrystal ? 1u : 0u;
            snapshot.electricityLoadUpTimer = component.electricityLoadUpTimer;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref BossStatueCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read. The interpolation factors and snapshotAfter are
            // ignored, so on the receiving side all three fields change in steps from one snapshot
            // to the next instead of blending, the timer included.
            component.doneLoadingUp = snapshotBefore.doneLoadingUp != 0;
            component.hasCrystal = snapshotBefore.hasCrystal != 0;
            component.electricityLoadUpTimer = snapshotBefore.electricityLoadUpTimer;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref BossStatueCD component, in BossStatueCD backup)
        {
            // Copies every replicated field straight from the backup component, with no
            // conversion, because both sides have the component's own types.
            component.doneLoadingUp = backup.doneLoadingUp;
            component.hasCrystal = backup.hasCrystal;
            component.electricityLoadUpTimer = backup.electricityLoadUpTimer;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // PredictInt estimates the current value from baseline0, which arrives in snapshot,
            // plus baseline1 and baseline2, and it overwrites snapshot with that estimate. The
            // float timer is not predicted, so its predicted baseline stays equal to baseline0's
            // value.
            snapshot.doneLoadingUp = (uint)predictor.PredictInt((int)snapshot.doneLoadingUp, (int)baseline1.doneLoadingUp, (int)baseline2.doneLoadingUp);
            snapshot.hasCrystal = (uint)predictor.PredictInt((int)snapshot.hasCrystal, (int)baseline1.hasCrystal, (int)baseline2.hasCrystal);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            // Each field that differs from the baseline sets its bit. For example, if only
            // hasCrystal goes from 0 to 1 and the timer goes from 1.5 to 2.0, the mask is 0b110,
            // which is 6. The float compare is exact, so any change in the timer, however small,
            // sets bit 2.
            var changeMask = (snapshot.doneLoadingUp != baseline.doneLoadingUp ? 1u : 0u);
            changeMask |= snapshot.hasCrystal != baseline.hasCrystal ? (1u<<1) : 0;
            changeMask |= snapshot.electricityLoadUpTimer != baseline.electricityLoadUpTimer ? (1u<<2) : 0;
            // Writes the low ChangeMaskBits bits of the mask into the shared mask buffer starting
            // at startOffset. The reader looks up the same offset, so both sides must use equal
            // offsets and widths.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads the mask back from the buffer instead of recomputing it. That makes this
            // method rely on CalculateChangeMaskGenerated having already written the mask for this
            // same snapshot, baseline and offset, as Serialize does.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.doneLoadingUp, baseline.doneLoadingUp, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.hasCrystal, baseline.hasCrystal, compressionModel);
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedFloatDelta(snapshot.electricityLoadUpTimer, baseline.electricityLoadUpTimer, compressionModel);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // This single pass builds the mask and writes values as it goes. Each test only checks
            // the bit just set, so the fields go out in the same order and with the same mask as
            // Serialize would produce.
            var changeMask = (snapshot.doneLoadingUp != baseline.doneLoadingUp ? 1u : 0u);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.doneLoadingUp, baseline.doneLoadingUp, compressionModel);
            changeMask |= snapshot.hasCrystal != baseline.hasCrystal ? (1u<<1) : 0;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.hasCrystal, baseline.hasCrystal, compressionModel);
            changeMask |= snapshot.electricityLoadUpTimer != baseline.electricityLoadUpTimer ? (1u<<2) : 0;
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedFloatDelta(snapshot.electricityLoadUpTimer, baseline.electricityLoadUpTimer, compressionModel);
            // The finished mask is stored only after the values are written. Callers of
            // SerializeCombined therefore get the mask filled in even though they never called
            // CalculateChangeMaskGenerated.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // For each mask bit, a set bit reads a packed delta against the baseline, and a clear
            // bit copies the baseline value. Either way every snapshot field ends up filled. With
            // mask 6, doneLoadingUp comes from the baseline while hasCrystal and the timer are
            // read, in that order.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.doneLoadingUp = reader.ReadPackedUIntDelta(baseline.doneLoadingUp, compressionModel);
            else
                snapshot.doneLoadingUp = baseline.doneLoadingUp;
            if ((changeMask & (1 << 1)) != 0)
                snapshot.hasCrystal = reader.ReadPackedUIntDelta(baseline.hasCrystal, compressionModel);
            else
                snapshot.hasCrystal = baseline.hasCrystal;
            if ((changeMask & (1 << 2)) != 0)
                snapshot.electricityLoadUpTimer = reader.ReadPackedFloatDelta(baseline.electricityLoadUpTimer, compressionModel);
            else
                snapshot.electricityLoadUpTimer = baseline.electricityLoadUpTimer;
        }

        /// <summary>
        /// Cached registration record for this serializer type, shared by every instance of the
        /// struct. s_StateInitialized decides whether GetState rebuilds the record.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;

        /// <summary>
        /// Fills the registration record on the first call and returns the cached copy afterwards.
        /// The record carries the component type, the component and snapshot sizes, the mask width
        /// and the send rules: all prefab types, all clients and owners, no serialization strategy
        /// index, and no enabled bit.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770UL,
                    ComponentType = ComponentType.ReadWrite<BossStatueCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<BossStatueCD>()
                    ,
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>()
                    ,
                    ChangeMaskBits = ChangeMaskBits
                    ,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 14058513593979196412UL,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // A zero-sized component type still has a nonzero SizeOf result, so its size is
                // forced to 0 here to match.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The cache flag takes the result of SetupFunctionPointers. If that call returns
                // false, the next GetState call builds the record again instead of keeping a
                // partly set up one.
                s_StateInitialized = ComponentSerializationHelper<BossStatueCD, Snapshot, BossStatueCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            // Interface-facing wrapper that only casts the raw pointers. All the conversion
            // happens in CopyFromSnapshotGenerated.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<BossStatueCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask has to be computed and stored before SerializeGenerated runs, because
            // SerializeGenerated reads the mask back from the buffer rather than comparing fields
            // itself.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Single-pass variant that produces the same mask and the same stream as Serialize.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref returned by TypeCast to a local copies the struct.
            // PredictDeltaGenerated can therefore overwrite the copy without touching the memory
            // baseline0 points to.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask and the deltas are taken against the predicted values, not against
            // baseline0. Decoding this data with Deserialize needs a baseline that holds those
            // same predicted values.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            // Fills the snapshot at the snapshot pointer from the stream, using the mask bits at
            // startOffset and the baseline for any field not sent.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The explicit IGhostSerializer members forward to the public methods above, so calls
        /// through the interface and direct calls run the same code.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }

	[BurstCompile]
    public partial struct GiantCicadaBossCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Snapshot layout for one GiantCicadaBossCD, 12 bytes in total. The entity reference is
        /// stored as a ghost id plus a spawn tick, because entity handles are local to one world.
        /// </summary>
        public struct Snapshot
        {
            public int internalState;
            public int weakSpotEntity;
            public uint weakSpotEntitySpawnTick;
        }

        /// <summary>
        /// Only two bits cover three fields: bit 0 is internalState, and bit 1 covers
        /// weakSpotEntity and weakSpotEntitySpawnTick together. The id and the tick are always sent
        /// or skipped as a pair.
        /// </summary>
        private const int ChangeMaskBits = 2;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0),
                in GhostComponentSerializer.TypeCast<GiantCicadaBossCD>(component, 0));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in GiantCicadaBossCD component)
        {
            // The enum is stored as its int value. CopyFromSnapshotGenerated casts it back, so the
            // enum's numbering must be the same on both ends.
            snapshot.internalState = (int)component.internalState;
            // Defaults first: id 0 and the invalid tick stand for "no ghost". A reference that
            // isn't a ghost keeps these values.
            snapshot.weakSpotEntity = 0;
            snapshot.weakSpotEntitySpawnTick = NetworkTick.Invalid.SerializedData;
            // Only an entity found in GhostFromEntity has a ghost id and spawn tick to send. Any
            // other reference is sent as the defaults.
            if (serializerState.GhostFromEntity.HasComponent(component.weakSpotEntity))
            {
                var ghostInstance = serializerState.GhostFromEntity[component.weakSpotEntity];
                snapshot.weakSpotEntity = ghostInstance.ghostId;
                snapshot.weakSpotEntitySpawnTick = ghostInstance.spawnTick.SerializedData;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref GiantCicadaBossCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // As in the statue serializer, values come only from snapshotBefore. The reference is
            // reset to Entity.Null before the lookup, so an id of 0 or a failed lookup leaves it
            // null.
            component.internalState = (GiantCicadaBossInternalState)snapshotBefore.internalState;
            component.weakSpotEntity = Entity.Null;
            // Id 0 is the "no ghost" value written by CopyToSnapshotGenerated, so the lookup is
            // skipped for it.
            if (snapshotBefore.weakSpotEntity != 0)
            {
                // The ghost map key combines the id with the spawn tick, so an id that was reused
                // for a later ghost does not match an old snapshot.
                var spawnedGhost = new SpawnedGhost
                {
                    ghostId = snapshotBefore.weakSpotEntity,
                    spawnTick = new NetworkTick{SerializedData = snapshotBefore.weakSpotEntitySpawnTick}
                };
                // If the referenced ghost has no entry in the map, for example because it hasn't
                // spawned on this side yet, the reference stays Entity.Null for this copy.
                if (deserializerState.GhostMap.TryGetValue(spawnedGhost, out var entity))
                    component.weakSpotEntity = entity;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref GiantCicadaBossCD component, in GiantCicadaBossCD backup)
        {
            // Restores the entity reference directly from the backup component, with no ghost
            // lookup, because the backup already holds a local Entity.
            component.internalState = backup.internalState;
            component.weakSpotEntity = backup.weakSpotEntity;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // internalState and the ghost id are predicted as plain ints from the three baselines.
            snapshot.internalState = predictor.PredictInt(snapshot.internalState, baseline1.internalState, baseline2.internalState);
            snapshot.weakSpotEntity = predictor.PredictInt(snapshot.weakSpotEntity, baseline1.weakSpotEntity, baseline2.weakSpotEntity);
            snapshot.weakSpotEntitySpawnTick = (uint) predictor.PredictInt((int) snapshot.weakSpotEntitySpawnTick, (int) baseline1.weakSpotEntitySpawnTick, baseline2.weakSpotEntity);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
            // For example, if internalState stays the same and only the spawn tick changes, the
            // mask is 0b10, which is 2, so both the id and the tick are sent.
            var changeMask = (snapshot.internalState != baseline.internalState ? 1u : 0u);
            changeMask |= (snapshot.weakSpotEntity != baseline.weakSpotEntity || snapshot.weakSpotEntitySpawnTick != baseline.weakSpotEntitySpawnTick) ? (1u<<1) : 0;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the mask that CalculateChangeMaskGenerated stored, so the two methods
            // must be called with the same offset.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
            {
                // Bit 1 writes the id and then the tick. DeserializeGenerated reads them in that
                // same order under the same bit.
                writer.WritePackedIntDelta(snapshot.weakSpotEntity, baseline.weakSpotEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.weakSpotEntitySpawnTick, baseline.weakSpotEntitySpawnTick, compressionModel);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Single pass that builds the mask field by field while writing, then stores it, and
            // gives the same output as Serialize.
            var changeMask = (snapshot.internalState != baseline.internalState ? 1u : 0u);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.internalState, baseline.internalState, compressionModel);
            changeMask |= (snapshot.weakSpotEntity != baseline.weakSpotEntity || snapshot.weakSpotEntitySpawnTick != baseline.weakSpotEntitySpawnTick) ? (1u<<1) : 0;
            if ((changeMask & (1 << 1)) != 0)
            {
                writer.WritePackedIntDelta(snapshot.weakSpotEntity, baseline.weakSpotEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.weakSpotEntitySpawnTick, baseline.weakSpotEntitySpawnTick, compressionModel);
            }
            // The mask is stored after the values have been written, and callers read it from
            // changeMaskData afterwards.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // A clear bit copies from the baseline, so the snapshot is always complete. With mask
            // 2, internalState is copied, and the id and tick are read as a pair.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.internalState = reader.ReadPackedIntDelta(baseline.internalState, compressionModel);
            else
                snapshot.internalState = baseline.internalState;
            if ((changeMask & (1 << 1)) != 0)
            {
                snapshot.weakSpotEntity = reader.ReadPackedIntDelta(baseline.weakSpotEntity, compressionModel);
                snapshot.weakSpotEntitySpawnTick = reader.ReadPackedUIntDelta(baseline.weakSpotEntitySpawnTick, compressionModel);
            }
            else
            {
                snapshot.weakSpotEntity = baseline.weakSpotEntity;
                snapshot.weakSpotEntitySpawnTick = baseline.weakSpotEntitySpawnTick;
            }
        }

        /// <summary>
        /// Per-type cached registration record, shared by all instances. It works the same way as
        /// the statue serializer's cache.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;

        /// <summary>
        /// Lazily builds and caches the record for GiantCicadaBossCD, with the same send rules as
        /// the statue serializer and only the hashes, types and mask width changed.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 15715212353518195692UL,
                    ComponentType = ComponentType.ReadWrite<GiantCicadaBossCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<GiantCicadaBossCD>()
                    ,
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>()
                    ,
                    ChangeMaskBits = ChangeMaskBits
                    ,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 6577423328010557572UL,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The record stays uncached until SetupFunctionPointers reports success, so a
                // failed setup is retried on the next call.
                s_StateInitialized = ComponentSerializationHelper<GiantCicadaBossCD, Snapshot, GiantCicadaBossCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            // Casts the raw pointers and hands off to CopyFromSnapshotGenerated, which also
            // resolves the entity reference through the ghost map.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<GiantCicadaBossCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Computes and stores the mask first, because SerializeGenerated reads it back from
            // the buffer.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // This is a local copy of baseline0, so the prediction never changes the caller's
            // baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask and the deltas are taken against the predicted baseline. The reader needs a
            // baseline with the same predicted values to decode them.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            // Decodes the stream into the snapshot at the snapshot pointer, with unsent fields
            // taken from the baseline.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The interface members forward to the public methods, so every entry point shares one
        /// implementation.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
