/*
 * Converts the networked ObjectDataCD component to and from a flat Snapshot of four ints, and
 * delta-encodes that snapshot against a baseline for NetCode ghost replication. On the sending
 * side, CopyToSnapshot fills the Snapshot from the component. Serialize, SerializeCombined or
 * SerializeWithPredictedBaseline then builds a 4-bit change mask and writes only the changed
 * fields as packed deltas. On the receiving side, Deserialize rebuilds a full Snapshot from the
 * same mask and the baseline, and CopyFromSnapshot writes it back into the component. GetState
 * builds the registration record once and caches it in static fields shared by every instance,
 * while the public pointer-taking methods only cast raw pointers to typed refs and forward to the
 * private helpers.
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
	public partial struct ObjectDataCDGhostComponentSerializer : IGhostSerializer
	{
		/// <summary>
		/// One change-mask bit per Snapshot field: 1 is objectID, 2 is amount, 4 is variation and 8
		/// is variationUpdateCount. The literal 4 passed to CopyToChangeMask and CopyFromChangeMask
		/// below must stay equal to this value.
		/// </summary>
		private const int ChangeMaskBits = 4;

		/// <summary>
		/// Static cache shared by all instances. It is set only when SetupFunctionPointers reports
		/// success, so a failed setup makes the next GetState call rebuild s_State from scratch.
		/// </summary>
		private static bool s_StateInitialized;
		private static GhostComponentSerializer.State s_State;

		/// <summary>
		/// Wire-side image of ObjectDataCD with every field held as an int, so the predictor and
		/// the packed int delta calls can treat all four fields the same way.
		/// </summary>
		public struct Snapshot
		{
			public int objectID;
			public int amount;
			public int variation;
			public int variationUpdateCount;
		}

		/// <summary>
		/// The number of bits this component takes in the shared change-mask buffer, starting at
		/// the startOffset each call receives.
		/// </summary>
		public int ChangeMaskSizeInBits => ChangeMaskBits;

		public bool HasGhostFields => true;

		/// <summary>
		/// Four ints, so 16 bytes; every snapshot and baseline pointer handed to this serializer
		/// must point at at least this much memory.
		/// </summary>
		public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint component)
		{
			// TypeCast reinterprets each raw pointer at offset 0 as a typed ref. No copy is made,
			// so the writes below land directly in the caller's snapshot buffer.
			CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<ObjectDataCD>(component, 0));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in ObjectDataCD component)
		{
			// objectID is stored as an int here and cast back to ObjectID on read, so a value that
			// does not fit in an int would not survive the round trip.
			snapshot.objectID = (int)component.objectID;
			snapshot.amount = component.amount;
			snapshot.variation = component.variation;
			snapshot.variationUpdateCount = component.variationUpdateCount;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref ObjectDataCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
		{
			component.objectID = (ObjectID)snapshotBefore.objectID;
			component.amount = snapshotBefore.amount;
			component.variation = snapshotBefore.variation;
			component.variationUpdateCount = snapshotBefore.variationUpdateCount;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void RestoreFromBackupGenerated(ref ObjectDataCD component, in ObjectDataCD backup)
		{
			component.objectID = backup.objectID;
			component.amount = backup.amount;
			component.variation = backup.variation;
			component.variationUpdateCount = backup.variationUpdateCount;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
		{
			snapshot.objectID = predictor.PredictInt(snapshot.objectID, baseline1.objectID, baseline2.objectID);
			snapshot.amount = predictor.PredictInt(snapshot.amount, baseline1.amount, baseline2.amount);
			snapshot.variation = predictor.PredictInt(snapshot.variation, baseline1.variation, baseline2.variation);
			snapshot.variationUpdateCount = predictor.PredictInt(snapshot.variationUpdateCount, baseline1.variationUpdateCount, baseline2.variationUpdateCount);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
		{
			uint changeMask = (snapshot.objectID != baseline.objectID) ? ((uint)1) : ((uint)0);
			changeMask |= ((snapshot.amount != baseline.amount) ? 2u : 0u);
			changeMask |= ((snapshot.variation != baseline.variation) ? 4u : 0u);
			changeMask |= ((snapshot.variationUpdateCount != baseline.variationUpdateCount) ? 8u : 0u);
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 4);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Reads back the mask that CalculateChangeMaskGenerated stored, so that method must
			// run first with the same changeMaskData and startOffset. Fields are written in the
			// fixed order objectID, amount, variation, variationUpdateCount, and
			// DeserializeGenerated must read them in that same order.
			uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 4);
			if ((changeMask & 1u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.objectID, baseline.objectID, compressionModel);
			}
			if ((changeMask & 2u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.amount, baseline.amount, compressionModel);
			}
			if ((changeMask & 4u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.variation, baseline.variation, compressionModel);
			}
			if ((changeMask & 8u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.variationUpdateCount, baseline.variationUpdateCount, compressionModel);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			uint changeMask = (snapshot.objectID != baseline.objectID) ? ((uint)1) : ((uint)0);
			if ((changeMask & 1u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.objectID, baseline.objectID, compressionModel);
			}
			changeMask |= ((snapshot.amount != baseline.amount) ? 2u : 0u);
			if ((changeMask & 2u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.amount, baseline.amount, compressionModel);
			}
			changeMask |= ((snapshot.variation != baseline.variation) ? 4u : 0u);
			if ((changeMask & 4u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.variation, baseline.variation, compressionModel);
			}
			changeMask |= ((snapshot.variationUpdateCount != baseline.variationUpdateCount) ? 8u : 0u);
			if ((changeMask & 8u) != 0)
			{
				writer.WritePackedIntDelta(snapshot.variationUpdateCount, baseline.variationUpdateCount, compressionModel);
			}
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 4);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
		{
			// A clear bit means the field was not sent, so its value is copied from the baseline
			// and the result is always a full snapshot. For example, mask 5 reads objectID and
			// variation from the stream and copies amount and variationUpdateCount from the
			// baseline.
			uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 4);
			if ((changeMask & 1u) != 0)
			{
				snapshot.objectID = reader.ReadPackedIntDelta(baseline.objectID, compressionModel);
			}
			else
			{
				snapshot.objectID = baseline.objectID;
			}
			if ((changeMask & 2u) != 0)
			{
				snapshot.amount = reader.ReadPackedIntDelta(baseline.amount, compressionModel);
			}
			else
			{
				snapshot.amount = baseline.amount;
			}
			if ((changeMask & 4u) != 0)
			{
				snapshot.variation = reader.ReadPackedIntDelta(baseline.variation, compressionModel);
			}
			else
			{
				snapshot.variation = baseline.variation;
			}
			if ((changeMask & 8u) != 0)
			{
				snapshot.variationUpdateCount = reader.ReadPackedIntDelta(baseline.variationUpdateCount, compressionModel);
			}
			else
			{
				snapshot.variationUpdateCount = baseline.variationUpdateCount;
			}
		}

		/// <summary>
		/// Builds the registration record on the first call and returns the cached copy afterwards.
		/// The two hash constants are taken as given.
		/// </summary>
		internal static GhostComponentSerializer.State GetState(ref SystemState state)
		{
			if (!s_StateInitialized)
			{
				s_State = new GhostComponentSerializer.State
				{
					GhostFieldsHash = 4321598702592082872uL,
					ComponentType = ComponentType.ReadWrite<ObjectDataCD>(),
					ComponentSize = UnsafeUtility.SizeOf<ObjectDataCD>(),
					SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
					ChangeMaskBits = ChangeMaskBits,
					PrefabType = GhostPrefabType.All,
					SendMask = GhostSendType.AllClients,
					SendToOwner = SendToOwnerType.All,
					VariantHash = 1383164420162703380uL,
					SerializationStrategyIndex = -1,
					SerializesEnabledBit = 0
				};
				// A zero-sized component type carries no data, so its recorded size is forced to
				// 0.
				if (s_State.ComponentType.IsZeroSized)
				{
					s_State.ComponentSize = 0;
				}
				// The cache is committed only if function-pointer setup returns true; otherwise
				// the whole record is rebuilt on the next call.
				s_StateInitialized = ComponentSerializationHelper<ObjectDataCD, Snapshot, ObjectDataCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
			}
			return s_State;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] nint snapshotBefore, [NoAlias][ReadOnly] nint snapshotAfter)
		{
			CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<ObjectDataCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Serialize([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// The change mask must be written before SerializeGenerated reads it back from the
			// same location.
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
			// Declared with var rather than ref var, so baseline0 is copied into a local.
			// Prediction overwrites only this copy and leaves the caller's baseline buffer
			// unchanged.
			var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
			PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
			// The mask and the deltas are taken against the predicted values. The receiver
			// therefore needs the same predicted baseline when it deserializes, or the decoded
			// fields will not match.
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint baseline)
		{
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
		}
		/// <summary>
		/// The explicit IGhostSerializer members only forward to the public methods of the same
		/// name, so behaviour is defined in one place.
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
