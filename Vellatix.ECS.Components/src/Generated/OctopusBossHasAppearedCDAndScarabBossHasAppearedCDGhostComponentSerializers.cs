/*
 * Lets Unity NetCode replicate the single bool field Value of OctopusBossHasAppearedCD and
 * ScarabBossHasAppearedCD from server to clients, with one serializer struct per component. Each
 * serializer widens the bool into a one-field uint Snapshot (true as 1, false as 0) and writes it
 * to the stream only when it differs from a baseline snapshot, which one change-mask bit records.
 * When sending, CopyToSnapshot fills the snapshot, then Serialize, SerializeCombined or
 * SerializeWithPredictedBaseline sets the bit and writes a packed delta. When receiving,
 * Deserialize rebuilds the snapshot from that bit, the stream and the baseline, and
 * CopyFromSnapshot turns the uint back into a bool. GetState builds each type's registration
 * record on first use and caches it in static fields.
 */
using System;
using Unity.Burst;
using Unity.Mathematics;
using Unity.NetCode;
using Vellatix.ECS.Components;

namespace Vellatix.ECS.Components.Generated
{
	[Unity.Burst.BurstCompile]
	public partial struct OctopusBossHasAppearedCDGhostComponentSerializer : Unity.NetCode.IGhostSerializer
	{
		/// <summary>
		/// Snapshot form of the component: the bool is held as a uint so the packed uint delta
		/// writer, the reader and the int predictor can all work on it. SizeInSnapshot and the
		/// registration's SnapshotSize both come from this struct's size, so adding a field changes
		/// both and needs another change-mask bit.
		/// </summary>
		public struct Snapshot
		{
			/// <summary>
			/// CopyToSnapshotGenerated only ever stores 0 or 1 here, but after Deserialize it holds
			/// whatever the stream decoded, and CopyFromSnapshotGenerated reads any nonzero value
			/// as true.
			/// </summary>
			public uint Value;
		}
		/// <summary>
		/// Builds the registration record on the first call and returns the cached s_State after
		/// that. The ready flag comes from the return value of SetupFunctionPointers, so if that
		/// call returns false the whole record is built again on the next call.
		/// </summary>
		internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref Unity.Entities.SystemState state)
		{
			if (!s_StateInitialized)
			{
				// ChangeMaskBits is 1 because the snapshot has one field. ComponentSize and
				// SnapshotSize tell the framework how many bytes to reserve for the component and
				// its snapshot, and SerializesEnabledBit is 0, so no enabled-state bit is sent
				// alongside the value.
				s_State = new Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
				{
					GhostFieldsHash = 16573961985553786854UL,
					ComponentType = Unity.Entities.ComponentType.ReadWrite<OctopusBossHasAppearedCD>(),
					ComponentSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<OctopusBossHasAppearedCD>(),
					SnapshotSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(),
					ChangeMaskBits = OctopusBossHasAppearedCDGhostComponentSerializer.ChangeMaskBits,
					PrefabType = Unity.NetCode.GhostPrefabType.All,
					SendMask = Unity.NetCode.GhostSendType.AllClients,
					SendToOwner = Unity.NetCode.SendToOwnerType.All,
					VariantHash = 5414740215644188690UL,
					SerializationStrategyIndex = -1,
					SerializesEnabledBit = 0
				};
				// A zero-sized tag type takes no chunk memory, but UnsafeUtility.SizeOf still
				// reports at least 1 byte for it, so the size is forced to 0 here.
				if (s_State.ComponentType.IsZeroSized)
					s_State.ComponentSize = 0;
				// SetupFunctionPointers fills the record's function pointers from this serializer
				// type. The record counts as ready only when it returns true.
				s_StateInitialized = Unity.NetCode.ComponentSerializationHelper<OctopusBossHasAppearedCD, OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot, OctopusBossHasAppearedCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
			}
			return s_State;
		}
		/// <summary>
		/// Both fields are static, so every serializer instance and every caller of GetState for
		/// this component type share one cached record.
		/// </summary>
		private static bool s_StateInitialized;
		private static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;
		public int ChangeMaskSizeInBits => ChangeMaskBits;
		/// <summary>
		/// One bit per replicated field. With only Value, bit 0 is the whole mask, and each
		/// CopyToChangeMask and CopyFromChangeMask call in this struct uses a width of 1 to match.
		/// </summary>
		private const int ChangeMaskBits = 1;
		public bool HasGhostFields => true;
		/// <summary>
		/// Four bytes, the size of Snapshot's single uint. This must agree with the SnapshotSize
		/// that GetState registers, since both are read from the same struct.
		/// </summary>
		public int SizeInSnapshot => Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>();
		/// <summary>
		/// Reinterprets the raw snapshot and component pointers as typed references and delegates.
		/// NoAlias tells Burst that the two buffers do not overlap, and ReadOnly marks the
		/// component as input only.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, [Unity.Burst.NoAlias] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr component)
		{
			CopyToSnapshotGenerated(in serializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCD>(component));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void CopyToSnapshotGenerated(in Unity.NetCode.GhostSerializerState serializerState, ref OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in OctopusBossHasAppearedCD component)
		{
			// Maps true to 1 and false to 0, so later steps compare plain integers. For example, a
			// boss flag set to true gives snapshot.Value = 1.
			snapshot.Value = component.Value ? 1u : 0u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void CopyFromSnapshotGenerated(in Unity.NetCode.GhostDeserializerState deserializerState, ref OctopusBossHasAppearedCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshotBefore, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshotAfter)
		{
			// Only snapshotBefore is read. The interpolation factors and snapshotAfter are
			// ignored, so the bool switches at a snapshot boundary instead of blending. Any
			// nonzero value becomes true: 1 gives true and 0 gives false.
			component.Value = snapshotBefore.Value != 0;
		}
		/// <summary>
		/// Copies the bool straight from a component backup and does not pass through the uint
		/// snapshot form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void RestoreFromBackupGenerated(ref OctopusBossHasAppearedCD component, in OctopusBossHasAppearedCD backup)
		{
			component.Value = backup.Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void PredictDeltaGenerated(ref OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot baseline1, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor)
		{
			// Overwrites the baseline copy with a value that GhostDeltaPredictor extrapolates from
			// three baselines. The uint-to-int casts keep the bits, so 0 and 1 pass through
			// unchanged. If all three baselines hold 1, the guess is 1, and an unchanged flag then
			// writes no value bits.
			snapshot.Value = (uint)predictor.PredictInt((int)snapshot.Value, (int)baseline1.Value, (int)baseline2.Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void CalculateChangeMaskGenerated(in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
		{
			// Compares the snapshot with the baseline. Snapshot 1 against baseline 0 gives mask 1,
			// and equal values give 0.
			uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0;
			// Stores the bit at startOffset in a change-mask buffer that other components' bits
			// share, so the width of 1 must match ChangeMaskBits or neighbouring bits would be
			// overwritten.
			Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void SerializeGenerated(in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Reads the bit back from the buffer instead of comparing again, so
			// CalculateChangeMaskGenerated must have written it first. Serialize and
			// SerializeWithPredictedBaseline both call it in that order.
			uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
			var fieldMask = 1u;
			if ((changeMask & fieldMask) != 0)
			{
				// Writes the value as a packed delta against the baseline with the given
				// compression model. The reader must decode with the same baseline and model to
				// get the value back.
				writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void SerializeCombinedGenerated(in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Computes the bit and writes the value in one pass, with no earlier change-mask step
			// needed, because the decision uses this local mask rather than the buffer.
			uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0;
			var fieldMask = 1u;
			if ((changeMask & fieldMask) != 0)
			{
				writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
			}
			// The bit is stored even when it is 0 and no value was written, because
			// DeserializeGenerated reads it to decide whether a value follows in the stream.
			Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void DeserializeGenerated(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot baseline)
		{
			// Mirrors SerializeGenerated: the same bit at the same startOffset says whether a
			// packed delta follows. Reading the wrong offset would desynchronize the rest of the
			// stream.
			uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
			var fieldMask = 1u;
			if ((changeMask & fieldMask) != 0)
			{
				// Decodes relative to the same baseline the writer used. With baseline 0 and a
				// sent value of 1, the decoded value is 1.
				snapshot.Value = reader.ReadPackedUIntDelta(baseline.Value, compressionModel);
			}
			else
			{
				// No bits were sent for this field, so the value is taken from the baseline.
				// Without this step the snapshot would keep whatever its buffer held before.
				snapshot.Value = baseline.Value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState deserializerState, [Unity.Burst.NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshotBefore, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshotAfter)
		{
			// Reinterprets the component pointer and both snapshot pointers and passes the
			// interpolation factors through, although the inner method does not use them.
			CopyFromSnapshotGenerated(in deserializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshotBefore), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshotAfter));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void Serialize([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Writes the mask bit first, because SerializeGenerated on the next line only reads
			// that bit from the buffer.
			CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset);
			SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void SerializeCombined([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Single-call variant: SerializeCombinedGenerated both decides on and records the bit,
			// so no separate CalculateChangeMaskGenerated call is needed.
			SerializeCombinedGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void SerializeWithPredictedBaseline([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline0, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline1, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// var copies baseline0 into a local, so the prediction below changes only this local
			// and leaves the caller's baseline buffer as it was.
			var predictedBaseline = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline0);
			// Replaces the local value with the guess from the three baselines. If the guess
			// matches the current value, the mask bit ends up 0.
			PredictDeltaGenerated(ref predictedBaseline, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline1), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline2), ref predictor);
			// The mask is computed against the predicted baseline, not baseline0, so a correct
			// guess means no value is written.
			CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
			// The delta is encoded against the predicted baseline, so decoding needs that same
			// predicted value as its baseline.
			SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr changeMaskData, int startOffset, [Unity.Burst.NoAlias] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline)
		{
			// Decodes against the single baseline passed in. It must be the same baseline,
			// predicted or not, that the writer encoded against.
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<OctopusBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline));
		}
		/// <summary>
		/// The explicit IGhostSerializer members forward to the public methods of the same name, so
		/// calls through the interface reach the aggressively inlined versions.
		/// </summary>
		void Unity.NetCode.IGhostSerializer.CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
		{
			CopyToSnapshot(in serializerState, snapshot, component);
		}
		void Unity.NetCode.IGhostSerializer.CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
		{
			CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
		}
		void Unity.NetCode.IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		void Unity.NetCode.IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		void Unity.NetCode.IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		/// <summary>
		/// The changeMask parameter here is the same change-mask buffer pointer that the public
		/// overload names changeMaskData.
		/// </summary>
		void Unity.NetCode.IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
		{
			Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
		}
	}
}
namespace Vellatix.ECS.Components.Generated
{
	[Unity.Burst.BurstCompile]
	public partial struct ScarabBossHasAppearedCDGhostComponentSerializer : Unity.NetCode.IGhostSerializer
	{
		/// <summary>
		/// Same layout as the Octopus snapshot: one uint holding the replicated bool.
		/// </summary>
		public struct Snapshot
		{
			public uint Value;
		}
		/// <summary>
		/// Same lazy setup as the Octopus serializer's GetState, with its own static cache, so
		/// setting up one component type does not set up the other.
		/// </summary>
		internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref Unity.Entities.SystemState state)
		{
			if (!s_StateInitialized)
			{
				// This record differs from the Octopus one only in the component type, the sizes
				// taken from it and VariantHash. GhostFieldsHash holds the same value in both.
				s_State = new Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
				{
					GhostFieldsHash = 16573961985553786854UL,
					ComponentType = Unity.Entities.ComponentType.ReadWrite<ScarabBossHasAppearedCD>(),
					ComponentSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<ScarabBossHasAppearedCD>(),
					SnapshotSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(),
					ChangeMaskBits = ScarabBossHasAppearedCDGhostComponentSerializer.ChangeMaskBits,
					PrefabType = Unity.NetCode.GhostPrefabType.All,
					SendMask = Unity.NetCode.GhostSendType.AllClients,
					SendToOwner = Unity.NetCode.SendToOwnerType.All,
					VariantHash = 17011097848124331900UL,
					SerializationStrategyIndex = -1,
					SerializesEnabledBit = 0
				};
				// As above, a zero-sized tag type is reported with size 0, not the 1 byte that
				// SizeOf gives for an empty struct.
				if (s_State.ComponentType.IsZeroSized)
					s_State.ComponentSize = 0;
				// s_StateInitialized becomes true only if the function pointers were set up, so a
				// false result makes the next GetState call try again.
				s_StateInitialized = Unity.NetCode.ComponentSerializationHelper<ScarabBossHasAppearedCD, ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot, ScarabBossHasAppearedCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
			}
			return s_State;
		}
		/// <summary>
		/// Static cache shared by all ScarabBossHasAppearedCD serializer instances and kept apart
		/// from the Octopus serializer's fields.
		/// </summary>
		private static bool s_StateInitialized;
		private static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;
		public int ChangeMaskSizeInBits => ChangeMaskBits;
		/// <summary>
		/// One bit for the single Value field. Each change-mask call below passes a width of 1 to
		/// agree with it.
		/// </summary>
		private const int ChangeMaskBits = 1;
		public bool HasGhostFields => true;
		public int SizeInSnapshot => Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, [Unity.Burst.NoAlias] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr component)
		{
			// Casts the raw pointers to a typed snapshot reference and a read-only component
			// reference, then delegates.
			CopyToSnapshotGenerated(in serializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCD>(component));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void CopyToSnapshotGenerated(in Unity.NetCode.GhostSerializerState serializerState, ref ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in ScarabBossHasAppearedCD component)
		{
			// A Scarab flag of true is stored as 1 and false as 0.
			snapshot.Value = component.Value ? 1u : 0u;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void CopyFromSnapshotGenerated(in Unity.NetCode.GhostDeserializerState deserializerState, ref ScarabBossHasAppearedCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshotBefore, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshotAfter)
		{
			// Nonzero means true. Because snapshotAfter and both factors are not read, the flag
			// changes exactly when the earlier snapshot changes.
			component.Value = snapshotBefore.Value != 0;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void RestoreFromBackupGenerated(ref ScarabBossHasAppearedCD component, in ScarabBossHasAppearedCD backup)
		{
			// Restores the bool directly from the backup component, without the uint conversion.
			component.Value = backup.Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void PredictDeltaGenerated(ref ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot baseline1, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor)
		{
			// The predictor extrapolates from baselines 0, 1 and 2. With values 0, 0 and 0 it
			// predicts 0, so a flag still false needs no value bits.
			snapshot.Value = (uint)predictor.PredictInt((int)snapshot.Value, (int)baseline1.Value, (int)baseline2.Value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void CalculateChangeMaskGenerated(in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
		{
			// Bit 0 is set only when the value differs from the baseline. For example, 1 against 1
			// gives 0.
			uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0;
			Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void SerializeGenerated(in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Relies on the bit already stored at startOffset. Calling this without computing the
			// mask first would act on stale bits.
			uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
			var fieldMask = 1u;
			if ((changeMask & fieldMask) != 0)
			{
				// Packed delta against the baseline. It appears in the stream only when bit 0 is
				// set.
				writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void SerializeCombinedGenerated(in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Compares, writes and then records the bit, all from the one local mask.
			uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0;
			var fieldMask = 1u;
			if ((changeMask & fieldMask) != 0)
			{
				writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
			}
			// Recording a 0 bit matters too: it tells the reader that no value follows and the
			// baseline applies.
			Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		private void DeserializeGenerated(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot snapshot, in ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot baseline)
		{
			// Must read the same bit position the writer set, or the reader's stream position
			// falls out of step with what was written.
			uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
			var fieldMask = 1u;
			if ((changeMask & fieldMask) != 0)
			{
				// Uses the same baseline and compression model as the writer, so a delta written
				// from baseline 1 to value 0 decodes back to 0.
				snapshot.Value = reader.ReadPackedUIntDelta(baseline.Value, compressionModel);
			}
			else
			{
				// Nothing was read from the stream for this field, so the baseline value carries
				// over unchanged.
				snapshot.Value = baseline.Value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState deserializerState, [Unity.Burst.NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshotBefore, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshotAfter)
		{
			// Forwards the interpolation arguments unchanged, although CopyFromSnapshotGenerated
			// reads only snapshotBefore.
			CopyFromSnapshotGenerated(in deserializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshotBefore), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshotAfter));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void Serialize([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// The bit must be written before SerializeGenerated reads it back on the next line.
			CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset);
			SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void SerializeCombined([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Computes and writes in one call, using the combined path's local mask.
			SerializeCombinedGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void SerializeWithPredictedBaseline([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline0, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline1, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Local copy of baseline0, so the caller's baseline memory is not changed by the
			// prediction.
			var predictedBaseline = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline0);
			// Overwrites the local copy with the extrapolated value.
			PredictDeltaGenerated(ref predictedBaseline, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline1), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline2), ref predictor);
			// Compares against the predicted value rather than baseline0.
			CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
			// Encodes relative to the predicted value, so the receiving side needs that same value
			// as its baseline.
			SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr changeMaskData, int startOffset, [Unity.Burst.NoAlias] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline)
		{
			// The snapshot is rebuilt relative to the baseline given here, which must match the
			// one used when encoding.
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<ScarabBossHasAppearedCDGhostComponentSerializer.Snapshot>(baseline));
		}
		/// <summary>
		/// The interface forwarders here mirror the Octopus ones and call the inlined public
		/// methods with the same arguments.
		/// </summary>
		void Unity.NetCode.IGhostSerializer.CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
		{
			CopyToSnapshot(in serializerState, snapshot, component);
		}
		void Unity.NetCode.IGhostSerializer.CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
		{
			CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
		}
		void Unity.NetCode.IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		void Unity.NetCode.IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		void Unity.NetCode.IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		/// <summary>
		/// changeMask is the change-mask buffer pointer and is passed through as changeMaskData.
		/// </summary>
		void Unity.NetCode.IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
		{
			Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
		}
	}
}
