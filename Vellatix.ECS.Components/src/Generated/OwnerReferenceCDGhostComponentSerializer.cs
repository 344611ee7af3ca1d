/*
 * Replicates OwnerReferenceCD, whose only field is an Entity reference, which has meaning only
 * inside its own world. On the sender, CopyToSnapshot turns that Entity into a ghost id plus spawn
 * tick found through GhostFromEntity. Serialize and Deserialize send both values together under
 * one change-mask bit, and CopyFromSnapshot turns them back into a local Entity through GhostMap.
 * GetState caches the registration record in static fields, and the public pointer-taking methods
 * only cast and forward to the private helpers.
 */
using System.Runtime.CompilerServices;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Burst;
using static Unity.Entities.SystemAPI;

namespace Vellatix.ECS.Components.Generated
{
	[BurstCompile]
	public partial struct OwnerReferenceCDGhostComponentSerializer : IGhostSerializer
	{
		/// <summary>
		/// One bit covers both owner and ownerSpawnTick, so a change to either one resends both.
		/// </summary>
		private const int ChangeMaskBits = 1;

		/// <summary>
		/// Set only when SetupFunctionPointers succeeds; until then, every GetState call rebuilds
		/// s_State.
		/// </summary>
		private static bool s_StateInitialized;
		private static GhostComponentSerializer.State s_State;

		/// <summary>
		/// owner holds a ghost id, with 0 meaning no owner, and ownerSpawnTick holds the serialized
		/// spawn tick of that ghost. Only the pair together names one ghost instance.
		/// </summary>
		public struct Snapshot
		{
			public int owner;
			public uint ownerSpawnTick;
		}

		public int ChangeMaskSizeInBits => ChangeMaskBits;

		public bool HasGhostFields => true;

		public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint component)
		{
			// The raw pointers are reinterpreted in place at offset 0, not copied.
			CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<OwnerReferenceCD>(component, 0));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in OwnerReferenceCD component)
		{
			// These defaults stand whenever the owner entity has no GhostInstance, such as a
			// non-ghost entity. Such an owner therefore replicates as "no owner".
			snapshot.owner = 0;
			snapshot.ownerSpawnTick = NetworkTick.Invalid.SerializedData;
			if (serializerState.GhostFromEntity.HasComponent(component.owner))
			{
				// The ghost id and spawn tick are taken from the owner's own GhostInstance, not
				// from the entity being serialized.
				GhostInstance ghostInstance = serializerState.GhostFromEntity[component.owner];
				snapshot.owner = ghostInstance.ghostId;
				snapshot.ownerSpawnTick = ghostInstance.spawnTick.SerializedData;
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref OwnerReferenceCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
		{
			// Reset first, so that a zero id or an unresolved ghost never leaves a stale Entity
			// from an earlier call.
			component.owner = Entity.Null;
			// A ghost id of 0 skips the lookup and leaves owner as Entity.Null.
			if (snapshotBefore.owner != 0)
			{
				SpawnedGhost spawnedGhost = default(SpawnedGhost);
				spawnedGhost.ghostId = snapshotBefore.owner;
				spawnedGhost.spawnTick = new NetworkTick
				{
					SerializedData = snapshotBefore.ownerSpawnTick
				};
				// GhostMap is keyed by id and spawn tick together. If no local ghost matches, for
				// example because the owner has not been spawned here yet, owner stays Entity.Null
				// for this call.
				if (deserializerState.GhostMap.TryGetValue(spawnedGhost, out var value))
				{
					component.owner = value;
				}
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void RestoreFromBackupGenerated(ref OwnerReferenceCD component, in OwnerReferenceCD backup)
		{
			component.owner = backup.owner;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
		{
			snapshot.owner = predictor.PredictInt(snapshot.owner, baseline1.owner, baseline2.owner);
			snapshot.ownerSpawnTick = (uint)predictor.PredictInt((int)snapshot.ownerSpawnTick, (int)baseline1.ownerSpawnTick, baseline2.owner);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
		{
			// The bit is clear only when both the id and the tick equal the baseline's.
			uint changeMask = ((snapshot.owner == baseline.owner && snapshot.ownerSpawnTick == baseline.ownerSpawnTick) ? 0u : ((uint)1));
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Relies on the mask already stored by CalculateChangeMaskGenerated. owner goes out as
			// a signed packed delta and ownerSpawnTick as an unsigned one, in that order, and
			// DeserializeGenerated reads them back in that same order.
			uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
			if ((changeMask & 1u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.owner, baseline.owner, compressionModel);
				writer.WritePackedUIntDelta(snapshot.ownerSpawnTick, baseline.ownerSpawnTick, compressionModel);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Computes the bit, writes both fields if it is set, and stores the mask only
			// afterwards, giving the same stream as Serialize.
			uint changeMask = ((snapshot.owner == baseline.owner && snapshot.ownerSpawnTick == baseline.ownerSpawnTick) ? 0u : ((uint)1));
			if ((changeMask & 1u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.owner, baseline.owner, compressionModel);
				writer.WritePackedUIntDelta(snapshot.ownerSpawnTick, baseline.ownerSpawnTick, compressionModel);
			}
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
		{
			// When the bit is clear, both values come from the baseline, so the snapshot is always
			// complete.
			uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
			if ((changeMask & 1u) != 0)
			{
				snapshot.owner = reader.ReadPackedIntDelta(baseline.owner, compressionModel);
				snapshot.ownerSpawnTick = reader.ReadPackedUIntDelta(baseline.ownerSpawnTick, compressionModel);
			}
			else
			{
				snapshot.owner = baseline.owner;
				snapshot.ownerSpawnTick = baseline.ownerSpawnTick;
			}
		}

		/// <summary>
		/// Same cache-once pattern: the record is built on the first successful setup and returned
		/// as a copy afterwards. The hash constants are taken as given.
		/// </summary>
		internal static GhostComponentSerializer.State GetState(ref SystemState state)
		{
			if (!s_StateInitialized)
			{
				s_State = new GhostComponentSerializer.State
				{
					GhostFieldsHash = 16573961985553786854uL,
					ComponentType = ComponentType.ReadWrite<OwnerReferenceCD>(),
					ComponentSize = UnsafeUtility.SizeOf<OwnerReferenceCD>(),
					SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
					ChangeMaskBits = ChangeMaskBits,
					PrefabType = GhostPrefabType.All,
					SendMask = GhostSendType.AllClients,
					SendToOwner = SendToOwnerType.All,
					VariantHash = 10986604678012520574uL,
					SerializationStrategyIndex = -1,
					SerializesEnabledBit = 0
				};

				// A zero-sized component type carries no data, so its recorded size is forced to
				// 0.
				if (s_State.ComponentType.IsZeroSized)
				{
					s_State.ComponentSize = 0;
				}

				s_StateInitialized = ComponentSerializationHelper<OwnerReferenceCD, Snapshot, OwnerReferenceCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
			}
			return s_State;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] nint snapshotBefore, [NoAlias][ReadOnly] nint snapshotAfter)
		{
			CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<OwnerReferenceCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Serialize([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// The mask must be stored before SerializeGenerated reads it back.
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SerializeCombined([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline0, [NoAlias][ReadOnly] nint baseline1, [NoAlias][ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// var copies baseline0, so prediction changes only this local and never the caller's
			// buffer.
			var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
			PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
			// The mask and deltas are measured against the predicted baseline rather than
			// baseline0 itself.
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint baseline)
		{
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
		}
		/// <summary>
		/// The explicit interface members only forward to the public methods of the same name.
		/// </summary>
		void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
		{
			CopyToSnapshot(in serializerState, snapshot, component);
		}

		void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState deserializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
		{
			CopyFromSnapshot(in deserializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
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
	}
}
