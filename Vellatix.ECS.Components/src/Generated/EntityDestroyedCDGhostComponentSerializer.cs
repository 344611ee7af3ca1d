/*
 * Converts the destroy timer of the replicated, enableable EntityDestroyedCD component into a
 * Snapshot of three uints, and moves it over the network as deltas against a baseline. Each
 * NetworkTick in the TickTimer is stored as its SerializedData uint and rebuilt from it on
 * receipt; targetTicks is copied as is. Sending runs CopyToSnapshot and then one of the Serialize
 * variants, which set one change bit per timer field and write only changed fields as packed
 * unsigned deltas. Receiving runs Deserialize and then CopyFromSnapshot. GetState caches the
 * static description that links the component to these methods and marks its enabled bit as
 * serialized.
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
	public partial struct EntityDestroyedCDGhostComponentSerializer : IGhostSerializer
	{
		/// <summary>
		/// PredictInt works on ints, so each uint goes through an int cast and back. In an
		/// unchecked context these casts keep all 32 bits: for example, 3000000000u enters as
		/// -1294967296, and any int result maps back to a uint without loss.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
		{
			snapshot.destroyTimer_startTick = (uint)predictor.PredictInt((int)snapshot.destroyTimer_startTick,
			    (int)baseline1.destroyTimer_startTick, (int)baseline2.destroyTimer_startTick);
			snapshot.destroyTimer_targetTicks = (uint)predictor.PredictInt((int)snapshot.destroyTimer_targetTicks,
			    (int)baseline1.destroyTimer_targetTicks, (int)baseline2.destroyTimer_targetTicks);
			snapshot.destroyTimer_stopTick = (uint)predictor.PredictInt((int)snapshot.destroyTimer_stopTick,
			    (int)baseline1.destroyTimer_stopTick, (int)baseline2.destroyTimer_stopTick);
		}

		/// <summary>
		/// Reinterprets the raw pointers at offset 0 as a Snapshot and an EntityDestroyedCD, then
		/// fills the snapshot from the component's timer.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyToSnapshot(
				in GhostSerializerState serializerState,
				[NoAlias]nint snapshot,
				[NoAlias][ReadOnly]nint component)
		{
			CopyToSnapshotGenerated(in serializerState,
				ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0),
				in GhostComponentSerializer.TypeCast<EntityDestroyedCD>(component, 0));
		}

		/// <summary>
		/// Stores the raw SerializedData of startTick and stopTick, so CopyFromSnapshotGenerated
		/// can rebuild NetworkTick values with identical bits. targetTicks is already a uint and is
		/// copied directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyToSnapshotGenerated(
			in GhostSerializerState serializerState,
			ref Snapshot snapshot,
			in EntityDestroyedCD component)
		{
			// EntityDestroyedCD
			// uint
			snapshot.destroyTimer_startTick = component.destroyTimer.startTick.SerializedData; // destroyTimer
			snapshot.destroyTimer_targetTicks = component.destroyTimer.targetTicks; // destroyTimer
			snapshot.destroyTimer_stopTick = component.destroyTimer.stopTick.SerializedData; // destroyTimer
		}

		/// <summary>
		/// Rebuilds each NetworkTick by setting its SerializedData from snapshotBefore.
		/// snapshotAfter and the interpolation factors are not read, so the timer takes the earlier
		/// snapshot's values with no blending.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CopyFromSnapshotGenerated(
			in GhostDeserializerState deserializerState,
			ref EntityDestroyedCD component,
			float snapshotInterpolationFactor,
			float snapshotInterpolationFactorRaw,
			in Snapshot snapshotBefore,
			in Snapshot snapshotAfter)
		{
			// EntityDestroyedCD
			// uint
			component.destroyTimer.startTick = new NetworkTick { SerializedData = snapshotBefore.destroyTimer_startTick }; // destroyTimer
			component.destroyTimer.targetTicks = snapshotBefore.destroyTimer_targetTicks; // destroyTimer
			component.destroyTimer.stopTick = new NetworkTick { SerializedData = snapshotBefore.destroyTimer_stopTick }; // destroyTimer
		}

		/// <summary>
		/// Copies the three replicated timer fields one by one from backup into the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void RestoreFromBackupGenerated(ref EntityDestroyedCD component, in EntityDestroyedCD backup)
		{
		    component.destroyTimer.startTick = backup.destroyTimer.startTick;
		    component.destroyTimer.targetTicks = backup.destroyTimer.targetTicks;
		    component.destroyTimer.stopTick = backup.destroyTimer.stopTick;
		}

		/// <summary>
		/// Bit 0 is startTick, bit 1 is targetTicks and bit 2 is stopTick; each is set when the
		/// snapshot value differs from the baseline.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void CalculateChangeMaskGenerated(
			in Snapshot snapshot,
			in Snapshot baseline,
			[NoAlias]nint changeMaskData,
			int startOffset)
		{
		    // Example: snapshot {120, 30, 150} against baseline {100, 30, 130} gives 1 | 0 | 4 =
		    // 5, so targetTicks is skipped. Snapshot {100, 30, 130} against the same baseline
		    // gives 0.
		    var changeMask =  (snapshot.destroyTimer_startTick == baseline.destroyTimer_startTick ? 0u : 1u) |
		                     (snapshot.destroyTimer_targetTicks == baseline.destroyTimer_targetTicks ? 0u : 2u) |
		                     (snapshot.destroyTimer_stopTick == baseline.destroyTimer_stopTick ? 0u : 4u);
		    // Only the low three bits are stored at startOffset, matching ChangeMaskBits.
		    GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}

		/// <summary>
		/// The three timer values as plain uints, in the order the mask bits and the stream use.
		/// Three uints make the 12 bytes SizeInSnapshot reports.
		/// </summary>
		public struct Snapshot
		{
		    public uint destroyTimer_startTick;
		    public uint destroyTimer_targetTicks;
		    public uint destroyTimer_stopTick;
		}

		/// <summary>
		/// Reads back the mask that CalculateChangeMaskGenerated stored, so that call must come
		/// first.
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
			// Writes unsigned packed deltas for set bits only, always in the order startTick,
			// targetTicks, stopTick. DeserializeGenerated reads in that same order, since no field
			// marker is written.
			if ((changeMask & 1) != 0)
				writer.WritePackedUIntDelta(snapshot.destroyTimer_startTick, baseline.destroyTimer_startTick, compressionModel); // EntityDestroyedCD.destroyTimer.startTick
			if ((changeMask & 2) != 0)
				writer.WritePackedUIntDelta(snapshot.destroyTimer_targetTicks, baseline.destroyTimer_targetTicks, compressionModel); // EntityDestroyedCD.destroyTimer.targetTicks
			if ((changeMask & 4) != 0)
				writer.WritePackedUIntDelta(snapshot.destroyTimer_stopTick, baseline.destroyTimer_stopTick, compressionModel); // EntityDestroyedCD.destroyTimer.stopTick
		}

		/// <summary>
		/// Single-pass variant that derives each bit while writing, then stores the finished mask.
		/// For the same snapshot and baseline it gives the same mask and bytes as Serialize.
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
			// Each test reads only the bit set just above it, so later bits cannot affect earlier
			// writes.
			uint changeMask = snapshot.destroyTimer_startTick != baseline.destroyTimer_startTick ? 1u : 0u;
			if ((changeMask & 1) != 0)
				writer.WritePackedUIntDelta(snapshot.destroyTimer_startTick, baseline.destroyTimer_startTick, compressionModel); // EntityDestroyedCD.destroyTimer.startTick
			changeMask |= snapshot.destroyTimer_targetTicks != baseline.destroyTimer_targetTicks ? 2u : 0u;
			if ((changeMask & 2) != 0)
				writer.WritePackedUIntDelta(snapshot.destroyTimer_targetTicks, baseline.destroyTimer_targetTicks, compressionModel); // EntityDestroyedCD.destroyTimer.targetTicks
			changeMask |= snapshot.destroyTimer_stopTick != baseline.destroyTimer_stopTick ? 4u : 0u;
			if ((changeMask & 4) != 0)
				writer.WritePackedUIntDelta(snapshot.destroyTimer_stopTick, baseline.destroyTimer_stopTick, compressionModel); // EntityDestroyedCD.destroyTimer.stopTick
			// The mask goes to changeMaskData only after all three fields are handled, because the
			// tests above use the local variable.
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}

		/// <summary>
		/// Reverse of SerializeGenerated. Each field is either decoded as an unsigned delta
		/// relative to the baseline or copied from the baseline, so all three fields are assigned
		/// whatever the mask holds.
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
			// Example: mask 5 reads startTick and then stopTick from the stream and keeps
			// targetTicks from the baseline, so exactly the two values written for that mask are
			// consumed.
			if ((changeMask & 1) != 0)
				snapshot.destroyTimer_startTick = reader.ReadPackedUIntDelta(baseline.destroyTimer_startTick, compressionModel); // EntityDestroyedCD.destroyTimer.startTick
			else
				snapshot.destroyTimer_startTick = baseline.destroyTimer_startTick;
			if ((changeMask & 2) != 0)
				snapshot.destroyTimer_targetTicks = reader.ReadPackedUIntDelta(baseline.destroyTimer_targetTicks, compressionModel); // EntityDestroyedCD.destroyTimer.targetTicks
			else
				snapshot.destroyTimer_targetTicks = baseline.destroyTimer_targetTicks;
			if ((changeMask & 4) != 0)
				snapshot.destroyTimer_stopTick = reader.ReadPackedUIntDelta(baseline.destroyTimer_stopTick, compressionModel); // EntityDestroyedCD.destroyTimer.stopTick
			else
				snapshot.destroyTimer_stopTick = baseline.destroyTimer_stopTick;
		}

		public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
		public int ChangeMaskSizeInBits => ChangeMaskBits;
		public bool HasGhostFields => true;
		/// <summary>
		/// Three bits, one per timer field; this value must cover the bits 1, 2 and 4 used in the
		/// mask methods, or stopTick's bit would be lost when stored.
		/// </summary>
		private const int ChangeMaskBits = 3;

		/// <summary>
		/// Lazily builds and caches the State for EntityDestroyedCD. SerializesEnabledBit is 1
		/// here, matching [GhostEnabledBit] on the component. No method in this struct reads or
		/// writes that bit; the methods handle only the three timer fields.
		/// </summary>
		internal static GhostComponentSerializer.State GetState(ref SystemState state)
		{
		    if (!s_StateInitialized)
		    {
		        s_State = new GhostComponentSerializer.State
		        {
		            GhostFieldsHash = 17627838338810177770,
		            ComponentType = ComponentType.ReadWrite<EntityDestroyedCD>(),
		            ComponentSize = UnsafeUtility.SizeOf<EntityDestroyedCD>(),
		            SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
		            ChangeMaskBits = ChangeMaskBits,
		            PrefabType = GhostPrefabType.All,
		            SendMask = GhostSendType.AllClients,
		            SendToOwner = SendToOwnerType.All,
		            VariantHash = 3411252084564116402,
		            SerializationStrategyIndex = -1,
		            SerializesEnabledBit = 1
		        };
		        // An empty struct still has a nonzero SizeOf, so zero-sized types are forced to 0.
		        // EntityDestroyedCD holds a TickTimer with fields, so this branch does not run.
		        if (s_State.ComponentType.IsZeroSized)
		            s_State.ComponentSize = 0;
		        // The flag takes SetupFunctionPointers' result, so a false result leaves the state
		        // uncached and the next call rebuilds it.
		        s_StateInitialized = ComponentSerializationHelper<EntityDestroyedCD, Snapshot, EntityDestroyedCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
		    }
		    return s_State;
		}

		/// <summary>
		/// Static, so one cached State serves every call, whichever SystemState is passed.
		/// </summary>
		private static bool s_StateInitialized;
		private static GhostComponentSerializer.State s_State;

		/// <summary>
		/// Reinterprets the raw pointers and hands them to CopyFromSnapshotGenerated. snapshotAfter
		/// is cast here but not read there.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] nint snapshotBefore, [NoAlias][ReadOnly] nint snapshotAfter)
		{
			CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<EntityDestroyedCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
		}
		/// <summary>
		/// The mask must be computed and stored first, because SerializeGenerated reads it back
		/// rather than comparing fields.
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
		/// Deltas and mask are taken against the predicted timer values, not baseline0. A reader
		/// decodes them correctly only if it passes those same predicted values as the baseline to
		/// Deserialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline0, [NoAlias][ReadOnly] nint baseline1, [NoAlias][ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Assigning from the ref returned by TypeCast copies the struct, so
			// PredictDeltaGenerated changes this local and leaves baseline0's memory unchanged.
			var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
			PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		/// <summary>
		/// Decodes into the snapshot pointer relative to baseline. changeMaskData must already hold
		/// this component's three bits at startOffset.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint baseline)
		{
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
		}
		/// <summary>
		/// The explicit interface members forward to the public methods, so interface calls and
		/// direct calls run the same code.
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
