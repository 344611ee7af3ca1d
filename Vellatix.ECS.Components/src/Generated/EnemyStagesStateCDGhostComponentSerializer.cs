/*
 * Converts the replicated EnemyStagesStateCD component to and from a two-int Snapshot, and writes
 * the snapshot to the network stream or reads it back as deltas against a baseline snapshot. To
 * send, CopyToSnapshot fills a Snapshot. Then Serialize, SerializeCombined or
 * SerializeWithPredictedBaseline compares it with a baseline, stores one change bit per field, and
 * writes only the changed fields as packed deltas. To receive, Deserialize reads those bits from
 * the same change-mask area and rebuilds the Snapshot from the baseline plus the deltas, and
 * CopyFromSnapshot writes the result into the component. GetState caches, in static fields, the
 * description that ties the component type and sizes to these methods.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;

namespace Vellatix.ECS.Components.Generated
{
	[BurstCompile]
	public partial struct EnemyStagesStateCDGhostComponentSerializer : IGhostSerializer
	{
		/// <summary>
		/// Replaces each field of the passed snapshot with predictor.PredictInt of that field and
		/// the same field in baseline1 and baseline2. From SerializeWithPredictedBaseline, the
		/// passed snapshot is a local copy of baseline0.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
		{
			snapshot.currentStage = predictor.PredictInt(snapshot.currentStage, baseline1.currentStage,
			    baseline2.currentStage);
			snapshot.maxStages = predictor.PredictInt(snapshot.maxStages, baseline1.maxStages,
			    baseline2.maxStages);
		}

		/// <summary>
		/// Reinterprets the raw pointers at offset 0 as a Snapshot and an EnemyStagesStateCD, so
		/// both must address memory laid out as those structs.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyToSnapshot(
				in GhostSerializerState serializerState,
				[NoAlias]nint snapshot,
				[NoAlias][ReadOnly]nint component)
		{
			CopyToSnapshotGenerated(in serializerState,
				ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0),
				in GhostComponentSerializer.TypeCast<EnemyStagesStateCD>(component, 0));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyToSnapshotGenerated(
			in GhostSerializerState serializerState,
			ref Snapshot snapshot,
			in EnemyStagesStateCD component)
		{
			// EnemyStagesStateCD
			// int
			snapshot.currentStage = component.currentStage; // currentStage
			snapshot.maxStages = component.maxStages; // maxStages
		}

		/// <summary>
		/// Takes both values only from snapshotBefore. snapshotAfter and the two interpolation
		/// factors are not read, so the component jumps to each new value instead of blending
		/// between snapshots.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyFromSnapshotGenerated(
			in GhostDeserializerState deserializerState,
			ref EnemyStagesStateCD component,
			float snapshotInterpolationFactor,
			float snapshotInterpolationFactorRaw,
			in Snapshot snapshotBefore,
			in Snapshot snapshotAfter)
		{
			// EnemyStagesStateCD
			// int
			component.currentStage = snapshotBefore.currentStage; // currentStage
			component.maxStages = snapshotBefore.maxStages; // maxStages
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void RestoreFromBackupGenerated(ref EnemyStagesStateCD component, in EnemyStagesStateCD backup)
		{
		    component.currentStage = backup.currentStage;
		    component.maxStages = backup.maxStages;
		}

		/// <summary>
		/// Builds one bit per field, set when the snapshot differs from the baseline: bit 0 is
		/// currentStage and bit 1 is maxStages.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CalculateChangeMaskGenerated(
			in Snapshot snapshot,
			in Snapshot baseline,
			[NoAlias]nint changeMaskData,
			int startOffset)
		{
		    // Example: snapshot {3, 5} against baseline {2, 5} gives 1 | 0 = 1, so only
		    // currentStage is written. Equal snapshots give 0, and no field value is written.
		    var changeMask =  (snapshot.currentStage == baseline.currentStage ? 0u : 1u) |
		                     (snapshot.maxStages == baseline.maxStages ? 0u : 2u);
		    // Stores the low ChangeMaskBits bits at startOffset, where SerializeGenerated reads
		    // them back instead of comparing fields itself.
		    GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}

		/// <summary>
		/// One int per replicated field, in the same order as the change-mask bits and the stream;
		/// two ints make the 8 bytes SizeInSnapshot reports.
		/// </summary>
		public struct Snapshot
		{
		    public int currentStage;
		    public int maxStages;
		}

		/// <summary>
		/// Depends on the mask already being stored in changeMaskData, which Serialize and
		/// SerializeWithPredictedBaseline do just before calling this.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void SerializeGenerated(
			in Snapshot snapshot,
			in Snapshot baseline,
			[NoAlias]nint changeMaskData,
			int startOffset,
			ref DataStreamWriter writer,
			in StreamCompressionModel compressionModel)
		{
			// Serialize each member with a check bit first.
			var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
			// Nothing written here marks which field a value belongs to, so this order must match
			// the read order in DeserializeGenerated.
			if ((changeMask & 1) != 0)
				writer.WritePackedIntDelta(snapshot.currentStage, baseline.currentStage, compressionModel); // EnemyStagesStateCD.currentStage
			if ((changeMask & 2) != 0)
				writer.WritePackedIntDelta(snapshot.maxStages, baseline.maxStages, compressionModel); // EnemyStagesStateCD.maxStages
		}

		/// <summary>
		/// Single-pass variant that compares, writes and builds the mask field by field, then
		/// stores the mask. For the same inputs it produces the same mask and bytes as Serialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void SerializeCombinedGenerated(
			in Snapshot snapshot,
			in Snapshot baseline,
			[NoAlias]nint changeMaskData,
			int startOffset,
			ref DataStreamWriter writer,
			in StreamCompressionModel compressionModel)
		{
			// Each test reads only the bit set just above it, so OR-ing in later bits cannot
			// change an earlier write.
			uint changeMask = snapshot.currentStage != baseline.currentStage ? 1u : 0u;
			if ((changeMask & 1) != 0)
				writer.WritePackedIntDelta(snapshot.currentStage, baseline.currentStage, compressionModel); // EnemyStagesStateCD.currentStage
			changeMask |= snapshot.maxStages != baseline.maxStages ? 2u : 0u;
			if ((changeMask & 2) != 0)
				writer.WritePackedIntDelta(snapshot.maxStages, baseline.maxStages, compressionModel); // EnemyStagesStateCD.maxStages
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}

		/// <summary>
		/// Reverse of SerializeGenerated. For a set bit it decodes a packed delta relative to the
		/// baseline; for a clear bit it copies the baseline value, so every Snapshot field is
		/// assigned whatever the mask holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void DeserializeGenerated(
			ref DataStreamReader reader,
			in StreamCompressionModel compressionModel,
			nint changeMaskData,
			int startOffset,
			ref Snapshot snapshot,
			in Snapshot baseline)
		{
			var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
			if ((changeMask & 1) != 0)
				snapshot.currentStage = reader.ReadPackedIntDelta(baseline.currentStage, compressionModel); // EnemyStagesStateCD.currentStage
			else
				snapshot.currentStage = baseline.currentStage;
			// Example: mask 2 with baseline {2, 5} keeps currentStage at 2 and reads maxStages
			// from the stream relative to 5.
			if ((changeMask & 2) != 0)
				snapshot.maxStages = reader.ReadPackedIntDelta(baseline.maxStages, compressionModel); // EnemyStagesStateCD.maxStages
			else
				snapshot.maxStages = baseline.maxStages;
		}

		public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
		public int ChangeMaskSizeInBits => ChangeMaskBits;
		public bool HasGhostFields => true;
		/// <summary>
		/// Must equal the number of bits the mask methods use (1 and 2); a smaller value would drop
		/// maxStages' bit when the mask is stored.
		/// </summary>
		private const int ChangeMaskBits = 2;

		/// <summary>
		/// Lazily builds the State for this component for all prefab types and all clients, with
		/// SerializesEnabledBit 0 because EnemyStagesStateCD is not enableable.
		/// </summary>
		internal static GhostComponentSerializer.State GetState(ref SystemState state)
		{
		    if (!s_StateInitialized)
		    {
		        s_State = new GhostComponentSerializer.State
		        {
		            GhostFieldsHash = 15715212353518195692,
		            ComponentType = ComponentType.ReadWrite<EnemyStagesStateCD>(),
		            ComponentSize = UnsafeUtility.SizeOf<EnemyStagesStateCD>(),
		            SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
		            ChangeMaskBits = ChangeMaskBits,
		            PrefabType = GhostPrefabType.All,
		            SendMask = GhostSendType.AllClients,
		            SendToOwner = SendToOwnerType.All,
		            VariantHash = 4980240847395292190,
		            SerializationStrategyIndex = -1,
		            SerializesEnabledBit = 0
		        };
		        // An empty struct still has a nonzero SizeOf, so zero-sized types are forced to 0.
		        // EnemyStagesStateCD holds two ints, so this branch does not run.
		        if (s_State.ComponentType.IsZeroSized)
		            s_State.ComponentSize = 0;
		        // The flag takes SetupFunctionPointers' result, so if setup returns false the next
		        // call rebuilds s_State and tries again.
		        s_StateInitialized = ComponentSerializationHelper<EnemyStagesStateCD, Snapshot, EnemyStagesStateCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
		    }
		    return s_State;
		}

		/// <summary>
		/// Static, so one cached State is shared by every call, whichever SystemState is passed.
		/// </summary>
		private static bool s_StateInitialized;
		private static GhostComponentSerializer.State s_State;

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] nint snapshotBefore, [NoAlias][ReadOnly] nint snapshotAfter)
		{
			CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<EnemyStagesStateCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
		}
		/// <summary>
		/// The mask must be computed first, because SerializeGenerated only reads it back from
		/// changeMaskData.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Serialize([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SerializeCombined([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		/// <summary>
		/// Deltas are taken against a predicted baseline rather than baseline0 itself. A reader
		/// recovers the values only if it passes those same predicted values as the baseline to
		/// Deserialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline0, [NoAlias][ReadOnly] nint baseline1, [NoAlias][ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Assigning from the ref returned by TypeCast copies the struct, so the prediction
			// changes this local and not the memory at baseline0.
			var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
			PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
			// When the prediction matches the snapshot, all bits are clear and no field value is
			// written.
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint baseline)
		{
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
		}
		/// <summary>
		/// The explicit interface members forward to the public methods of the same name, so
		/// interface calls and direct calls run the same code.
		/// </summary>
		void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component) =>
		    CopyToSnapshot(in serializerState, snapshot, component);

		void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter) =>
		    CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

		void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
			SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

		void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
		    SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);

		void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) =>
		    Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);

		void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline) =>
		    Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
	}
}
