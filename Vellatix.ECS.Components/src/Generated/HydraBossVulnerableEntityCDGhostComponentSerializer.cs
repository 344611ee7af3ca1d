/*
 * Converts the HydraBossVulnerableEntityCD component's entity reference to and from a Unity
 * NetCode ghost snapshot. On the sending side, the entity is replaced by the ghost id and spawn
 * tick of its GhostInstance. The pair is compared against a baseline to set a single change bit,
 * and it is delta-packed into the stream only when that bit is set. On the receiving side, the
 * packed values are read (or the baseline is copied), and the id and tick are resolved back to a
 * local entity through the ghost map. GetState builds the serializer description once and caches
 * it in static fields.
 */
using System;
using System.Runtime.CompilerServices;
using Vellatix.ECS.Extensions;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct HydraBossVulnerableEntityCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Both snapshot fields share this one change-mask bit, so the id and spawn tick are always
        /// sent or skipped together; every mask read and write below uses bit startOffset + 0 with
        /// width 1.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Set only from the result of SetupFunctionPointers, so a failed setup leaves this false
        /// and the next GetState call rebuilds the state.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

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
        public int SizeInSnapshot
        {
            get
            {
                // Snapshot holds two 4-byte fields, so each snapshot slot is 8 bytes.
                return UnsafeUtility.SizeOf<Snapshot>();
            }
        }

		/// <summary>
		/// Network form of the component's entity reference: the target's ghost id, where 0 means
		/// "no ghost", plus the serialized value of its spawn tick.
		/// </summary>
		public struct Snapshot
		{
			public int entity;
			public uint entitySpawnTick;
		}

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // The raw pointers are reinterpreted at offset 0 as typed references, so callers must
            // pass buffers at least as large as Snapshot and the component.
            CopyToSnapshotGenerated(in serializerState
                , ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0)
                , in GhostComponentSerializer.TypeCast<HydraBossVulnerableEntityCD>(component, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            // Only snapshotBefore decides the result; the interpolation factors are passed through
            // but not read, since an entity reference is not blended.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<HydraBossVulnerableEntityCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The change mask must be written here first, because SerializeGenerated reads the bit
            // back from changeMaskData to decide whether to write anything.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Unlike Serialize, the combined path computes the bit inline and stores it into
            // changeMaskData after writing the payload.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copied by value, so the prediction below changes only this local baseline and not
            // the buffer behind baseline0.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            // The predicted values then serve as the baseline for both the change bit and the
            // delta encoding below.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The explicit interface members forward to the public methods, so calls through
        /// IGhostSerializer and direct calls run the same code.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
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

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState,
            ref Snapshot snapshot
            , in HydraBossVulnerableEntityCD component
            )
        {
		// Defaults cover targets without a GhostInstance, such as Entity.Null or a non-ghost
		// entity; these are sent as id 0 with the invalid tick.
		snapshot.entity = 0;
		snapshot.entitySpawnTick = NetworkTick.Invalid.SerializedData;
		ComponentLookup<GhostInstance> ghostFromEntity = serializerState.GhostFromEntity;
		// HasComponent fails for entities that are not ghosts, which keeps the defaults above.
		if (ghostFromEntity.HasComponent(component.entity))
		{
			GhostInstance ghostInstance = ghostFromEntity[component.entity];
			snapshot.entity = ghostInstance.ghostId;
			// The id and spawn tick together form the SpawnedGhost key that
			// CopyFromSnapshotGenerated looks up on the receiving side.
			snapshot.entitySpawnTick = ghostInstance.spawnTick.SerializedData;
		}
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState,
            ref HydraBossVulnerableEntityCD component
            , float snapshotInterpolationFactor
            , float snapshotInterpolationFactorRaw
            , in Snapshot snapshotBefore
            , in Snapshot snapshotAfter
            )
        {
		// Reset first, so an id of 0 or a pair not present in the ghost map leaves the reference
		// as Entity.Null instead of a stale entity.
		component.entity = Entity.Null;
		if (snapshotBefore.entity != 0)
		{
			Entity ghostEntity;
			// Both parts must match. For example, a snapshot with id 5 finds nothing if the ghost
			// stored under id 5 has a different spawn tick.
			if (deserializerState.GhostMap.TryGetValue(new SpawnedGhost{ghostId = snapshotBefore.entity, spawnTick=new NetworkTick{SerializedData=snapshotBefore.entitySpawnTick}}, out ghostEntity))
			component.entity = ghostEntity;
		}
	
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(
            ref HydraBossVulnerableEntityCD component
            , in HydraBossVulnerableEntityCD backup
            )
        {
		// Restores the reference from the backup copy of the component.
		component.entity = backup.entity;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(
            ref Snapshot snapshot
            , in Snapshot baseline1
            , in Snapshot baseline2
            , [NoAlias] ref GhostDeltaPredictor predictor
            )
        {
		// Predicts the ghost id from the two older baselines; the same predicted value is then
		// used for change detection and delta encoding.
		snapshot.entity = predictor.PredictInt(snapshot.entity, baseline1.entity, baseline2.entity);
		snapshot.entitySpawnTick = (uint) predictor.PredictInt((int)snapshot.entitySpawnTick, (int)baseline1.entitySpawnTick, baseline2.entity);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(
            in Snapshot snapshot
            , in Snapshot baseline
            , [NoAlias] IntPtr changeMaskData
            , int startOffset
            )
        {
		// One comparison covers both fields. For example, id 7 tick 100 against baseline id 7 tick
		// 100 gives 0; if the id becomes 8, or only the tick changes, it gives 1.
		uint changeMask = (uint)(snapshot.entity == baseline.entity && snapshot.entitySpawnTick == baseline.entitySpawnTick ? 0 : 1);
	GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(
            in Snapshot snapshot,
            in Snapshot baseline
            , [NoAlias] IntPtr changeMaskData
            , int startOffset
            , ref DataStreamWriter writer
            , in StreamCompressionModel compressionModel)
        {
		const uint fieldMask = 1u;
		// Reads back the bit that CalculateChangeMaskGenerated stored at the same offset.
		uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
		if ((changeMask & fieldMask) != 0u)
		{
		// Values are written as deltas from the baseline, id first and then tick;
		// DeserializeGenerated reads them in the same order, so the two methods must stay in step.
		writer.WritePackedIntDelta(snapshot.entity, baseline.entity, compressionModel);
		writer.WritePackedUIntDelta(snapshot.entitySpawnTick, baseline.entitySpawnTick, compressionModel);
		}
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(
            in Snapshot snapshot,
            in Snapshot baseline
            , [NoAlias] IntPtr changeMaskData
            , int startOffset
            , ref DataStreamWriter writer
            , in StreamCompressionModel compressionModel)
        {
        // This is the same comparison as CalculateChangeMaskGenerated, so both send paths decide
        // identically for the same snapshot and baseline.
        uint changeMask = (uint)(snapshot.entity == baseline.entity && snapshot.entitySpawnTick == baseline.entitySpawnTick ? 0 : 1);//Serialize Ghost field
		const uint fieldMask = 1u;
		if ((changeMask & fieldMask) != 0)
		{
		writer.WritePackedIntDelta(snapshot.entity, baseline.entity, compressionModel);
		writer.WritePackedUIntDelta(snapshot.entitySpawnTick, baseline.entitySpawnTick, compressionModel);
		}
	// Stores the bit after the payload, so changeMaskData records what was actually written for
	// this component.
	GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);

        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(
            ref DataStreamReader reader,
            in StreamCompressionModel compressionModel,
            IntPtr changeMaskData,
            int startOffset,
            ref Snapshot snapshot,
            in Snapshot baseline
            )
        {
		const uint fieldMask = 1u;
		// The caller must have filled changeMaskData with the received bits before this runs; a 0
		// bit means nothing was written for this component.
		uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
		if ((changeMask & fieldMask) != 0u)
		{
		// The delta is decoded against the same baseline the sender used; a different baseline
		// would produce wrong ids and ticks.
		snapshot.entity = reader.ReadPackedIntDelta(baseline.entity, compressionModel);
		snapshot.entitySpawnTick = reader.ReadPackedUIntDelta(baseline.entitySpawnTick, compressionModel);
		}
		else
		{
		// When nothing was sent, the snapshot repeats the baseline, so every snapshot field is
		// always assigned.
		snapshot.entity = baseline.entity;
		snapshot.entitySpawnTick = baseline.entitySpawnTick;
		}
        }
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            // Builds the description lazily on first use; later calls return the cached copy
            // without touching the SystemState.
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<HydraBossVulnerableEntityCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<HydraBossVulnerableEntityCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients | GhostSendType.OnlyInterpolatedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 16493414504716922666,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };

                // Zero-sized component types report a size of 0 in place of what SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // SetupFunctionPointers completes s_State through a ref, and its result decides
                // whether the cache counts as ready.
                s_StateInitialized = ComponentSerializationHelper<HydraBossVulnerableEntityCD, Snapshot, HydraBossVulnerableEntityCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
    }
}
