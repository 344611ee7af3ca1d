/*
 * Replicates SkillConditionsBuffer elements through NetCode ghost snapshots. Each element carries
 * one conditionData record of four values: a ConditionID enum, a float duration, an int value and
 * a float valueMultiplier. CopyToSnapshot flattens the record into Snapshot and stores the enum as
 * an int. Serialize computes a four-bit change mask against a baseline and writes a packed delta
 * for each set bit, in field order. Deserialize walks the same bits in the same order and fills
 * every unset field from the baseline, and CopyFromSnapshot rebuilds the record. GetState caches
 * the type's descriptor in static fields and hands it to
 * BufferSerializationHelper.SetupFunctionPointers.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Entities;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Mathematics;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Collections;
using Unity.NetCode;
using Vellatix.ECS.Components;
namespace Vellatix.ECS.Components.Generated
{
	[BurstCompile]
	public partial struct SkillConditionsBufferGhostComponentSerializer : IGhostSerializer
	{
		/// <summary>
		/// One bit per Snapshot field: the bit values 1, 2, 4 and 8 map to conditionID, duration,
		/// value and valueMultiplier. A new field needs a new bit here and in every mask, write and
		/// read method.
		/// </summary>
		private const int ChangeMaskBits = 4;
		/// <summary>
		/// Becomes true only when SetupFunctionPointers succeeds; until then GetState rebuilds
		/// s_State on each call.
		/// </summary>
		static bool s_StateInitialized;
		static GhostComponentSerializer.State s_State;
		public readonly int ChangeMaskSizeInBits => ChangeMaskBits;
		public readonly bool HasGhostFields => true;
		/// <summary>
		/// Four 4-byte fields, so the snapshot is 16 bytes; this must match SnapshotSize in the
		/// GetState descriptor.
		/// </summary>
		public readonly int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

		/// <summary>
		/// Flat mirror of conditionData. Its field order is the order in which deltas are written
		/// and read, so writer and reader must keep the same sequence.
		/// </summary>
		public struct Snapshot
		{
			/// <summary>
			/// The ConditionID enum is held as an int so it can be delta-encoded like any other
			/// integer.
			/// </summary>
			public int    conditionData_conditionID;
			public float  conditionData_duration;
			public int    conditionData_value;
			public float  conditionData_valueMultiplier;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
		{
			// Both raw pointers are reinterpreted at offset 0, so the fields are written directly
			// into the caller's snapshot memory.
			CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<SkillConditionsBuffer>(component, 0));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in SkillConditionsBuffer component)
		{
			// The enum is cast to int here and cast back to ConditionID in
			// CopyFromSnapshotGenerated. Any integer received becomes a ConditionID, even one that
			// names no member.
			snapshot.conditionData_conditionID = (int)component.conditionData.conditionID;
			snapshot.conditionData_duration = component.conditionData.duration;
			snapshot.conditionData_value = component.conditionData.value;
			snapshot.conditionData_valueMultiplier = component.conditionData.valueMultiplier;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref SkillConditionsBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
		{
			// Every field comes from snapshotBefore. The floats are not interpolated toward
			// snapshotAfter, even though both interpolation factors are passed in.
			component.conditionData.conditionID = (ConditionID)snapshotBefore.conditionData_conditionID;
			component.conditionData.duration = snapshotBefore.conditionData_duration;
			component.conditionData.value = snapshotBefore.conditionData_value;
			component.conditionData.valueMultiplier = snapshotBefore.conditionData_valueMultiplier;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void RestoreFromBackupGenerated(ref SkillConditionsBuffer component, in SkillConditionsBuffer backup)
		{
			// Restores all four fields from the backup element, one by one.
			component.conditionData.conditionID = backup.conditionData.conditionID;
			component.conditionData.duration = backup.conditionData.duration;
			component.conditionData.value = backup.conditionData.value;
			component.conditionData.valueMultiplier = backup.conditionData.valueMultiplier;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
		{
			// Only the two int fields are predicted. Duration and valueMultiplier keep baseline0's
			// values, so their deltas are still taken against the latest baseline.
			snapshot.conditionData_conditionID = predictor.PredictInt(snapshot.conditionData_conditionID, baseline1.conditionData_conditionID, baseline2.conditionData_conditionID);
			snapshot.conditionData_value = predictor.PredictInt(snapshot.conditionData_value, baseline1.conditionData_value, baseline2.conditionData_value);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
		{
			// Each differing field sets its own bit. If only duration changed, say 2.0 against
			// 1.5, the mask is 2; if duration and value changed, it is 2 | 4 = 6.
			uint changeMask = (uint)(snapshot.conditionData_conditionID != baseline.conditionData_conditionID ? 1 : 0);
			// Floats are compared exactly, so even the smallest difference sets the bit and sends
			// a delta. A NaN is never equal to itself, so a NaN field sets its bit on every call.
			changeMask |= (uint)(snapshot.conditionData_duration != baseline.conditionData_duration ? 2 : 0);
			changeMask |= (uint)(snapshot.conditionData_value != baseline.conditionData_value ? 4 : 0);
			changeMask |= (uint)(snapshot.conditionData_valueMultiplier != baseline.conditionData_valueMultiplier ? 8 : 0);
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// The mask is read back once and tested per field. With mask 6, only duration and then
			// value are written, in that order.
			uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
			if ((changeMask & 1) != 0)
			{
				writer.WritePackedIntDelta(snapshot.conditionData_conditionID, baseline.conditionData_conditionID, compressionModel);
			}
			if ((changeMask & 2) != 0)
			{
				// The float fields use WritePackedFloatDelta and the int fields use
				// WritePackedIntDelta; DeserializeGenerated must use the matching Read call for
				// each bit.
				writer.WritePackedFloatDelta(snapshot.conditionData_duration, baseline.conditionData_duration, compressionModel);
			}
			if ((changeMask & 4) != 0)
			{
				writer.WritePackedIntDelta(snapshot.conditionData_value, baseline.conditionData_value, compressionModel);
			}
			if ((changeMask & 8) != 0)
			{
				writer.WritePackedFloatDelta(snapshot.conditionData_valueMultiplier, baseline.conditionData_valueMultiplier, compressionModel);
			}
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Builds the mask one bit at a time and writes each changed field at once, so the
			// stream order matches SerializeGenerated: conditionID, duration, value,
			// valueMultiplier.
			uint changeMask = (uint)(snapshot.conditionData_conditionID != baseline.conditionData_conditionID ? 1 : 0);
			if ((changeMask & 1) != 0)
			{
				writer.WritePackedIntDelta(snapshot.conditionData_conditionID, baseline.conditionData_conditionID, compressionModel);
			}
			changeMask |= (uint)(snapshot.conditionData_duration != baseline.conditionData_duration ? 2 : 0);
			if ((changeMask & 2) != 0)
			{
				writer.WritePackedFloatDelta(snapshot.conditionData_duration, baseline.conditionData_duration, compressionModel);
			}
			changeMask |= (uint)(snapshot.conditionData_value != baseline.conditionData_value ? 4 : 0);
			if ((changeMask & 4) != 0)
			{
				writer.WritePackedIntDelta(snapshot.conditionData_value, baseline.conditionData_value, compressionModel);
			}
			changeMask |= (uint)(snapshot.conditionData_valueMultiplier != baseline.conditionData_valueMultiplier ? 8 : 0);
			if ((changeMask & 8) != 0)
			{
				writer.WritePackedFloatDelta(snapshot.conditionData_valueMultiplier, baseline.conditionData_valueMultiplier, compressionModel);
			}
			// The full four-bit mask is stored only after all the writes, so it describes exactly
			// the fields that were written.
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
		{
			// Uses the same four bits in the same order as the writer; reading out of order would
			// misalign every field that follows.
			uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
			if ((changeMask & 1) != 0)
			{
				snapshot.conditionData_conditionID = reader.ReadPackedIntDelta(baseline.conditionData_conditionID, compressionModel);
			}
			else
			{
				// A field whose bit is clear takes the baseline value, so the snapshot is complete
				// after every call, whatever the mask.
				snapshot.conditionData_conditionID = baseline.conditionData_conditionID;
			}
			if ((changeMask & 2) != 0)
			{
				snapshot.conditionData_duration = reader.ReadPackedFloatDelta(baseline.conditionData_duration, compressionModel);
			}
			else
			{
				snapshot.conditionData_duration = baseline.conditionData_duration;
			}
			if ((changeMask & 4) != 0)
			{
				snapshot.conditionData_value = reader.ReadPackedIntDelta(baseline.conditionData_value, compressionModel);
			}
			else
			{
				snapshot.conditionData_value = baseline.conditionData_value;
			}
			if ((changeMask & 8) != 0)
			{
				snapshot.conditionData_valueMultiplier = reader.ReadPackedFloatDelta(baseline.conditionData_valueMultiplier, compressionModel);
			}
			else
			{
				snapshot.conditionData_valueMultiplier = baseline.conditionData_valueMultiplier;
			}
		}

		internal static GhostComponentSerializer.State GetState(ref SystemState state)
		{
			// Built once per type; later calls return the cached descriptor by value.
			if (!s_StateInitialized)
			{
				// Descriptor read by NetCode: sizes, a mask width of 4, all prefab types, sending
				// to all clients including the owner, and the two hash constants written below.
				s_State = new GhostComponentSerializer.State
				{
					GhostFieldsHash = 4321598702592082872L,
					ComponentType = ComponentType.ReadWrite<SkillConditionsBuffer>(),
					ComponentSize = UnsafeUtility.SizeOf<SkillConditionsBuffer>(),
					SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
					ChangeMaskBits = ChangeMaskBits,
					PrefabType = GhostPrefabType.All,
					SendMask = GhostSendType.AllClients,
					SendToOwner = SendToOwnerType.All,
					VariantHash = 14368240414425891550L,
					SerializationStrategyIndex = -1,
					SerializesEnabledBit = 0
				};
				// A zero-sized component type reports a ComponentSize of 0 instead of its SizeOf
				// result.
				if (s_State.ComponentType.IsZeroSized)
				{
					s_State.ComponentSize = 0;
				}
				// The helper fills function pointers into s_State, and its return value decides
				// whether the cache counts as ready.
				s_StateInitialized = BufferSerializationHelper<SkillConditionsBuffer, Snapshot, SkillConditionsBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
			}
			return s_State;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
		{
			CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<SkillConditionsBuffer>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// The mask must be stored before SerializeGenerated runs, because that method reads
			// its bits back from changeMaskData.
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Assigning to a local copies baseline0, so predicting the int fields does not alter
			// the caller's baseline memory.
			var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
			PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
			// The comparison is made against the predicted ints and against baseline0's own
			// floats, because PredictDeltaGenerated leaves the floats unchanged.
			CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
			SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
		{
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
		}
		/// <summary>
		/// Each explicit interface member forwards to the public readonly method of the same name.
		/// </summary>
		void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
		{
			CopyToSnapshot(in serializerState, snapshot, component);
		}

		void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
		{
			CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
		}

		void IGhostSerializer.SerializeCombined([NoAlias] IntPtr snapshot, [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}

		void IGhostSerializer.SerializeWithPredictedBaseline([NoAlias] IntPtr snapshot, [NoAlias] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
		}

		void IGhostSerializer.Serialize([NoAlias] IntPtr snapshot, [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}

		void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
		{
			Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
		}
	}
}
