/*
 * Replicates the SkillBuffer element, a single int Value, through Unity NetCode ghost snapshots.
 * When sending, CopyToSnapshot stores the component value in a Snapshot. Serialize,
 * SerializeCombined or SerializeWithPredictedBaseline then compares that snapshot with a baseline,
 * records one change-mask bit, and writes a packed delta only when the bit is set. When receiving,
 * Deserialize reads the delta back against the same baseline, and CopyFromSnapshot writes the
 * value into the component. GetState builds a descriptor of the type, caches it in static fields
 * and passes it to BufferSerializationHelper.SetupFunctionPointers.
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
	public partial struct SkillBufferGhostComponentSerializer : IGhostSerializer
	{
		/// <summary>
		/// One bit is enough because Snapshot holds one field. The same constant sizes the mask
		/// reported through ChangeMaskSizeInBits, the descriptor built in GetState, and every
		/// CopyToChangeMask and CopyFromChangeMask call, so all of them move together.
		/// </summary>
		private const int ChangeMaskBits = 1;
		/// <summary>
		/// Becomes true only when SetupFunctionPointers returns true; until then every GetState
		/// call rebuilds s_State from scratch.
		/// </summary>
		static bool s_StateInitialized;
		static GhostComponentSerializer.State s_State;
		public readonly int ChangeMaskSizeInBits => ChangeMaskBits;
		public readonly bool HasGhostFields => true;
		/// <summary>
		/// Snapshot contains one int, so this is 4 bytes; it must agree with SnapshotSize in the
		/// GetState descriptor.
		/// </summary>
		public readonly int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

		/// <summary>
		/// Holds the values that are compared against baselines and delta-encoded. Adding a field
		/// changes SizeInSnapshot and SnapshotSize and needs a matching change-mask bit.
		/// </summary>
		public struct Snapshot
		{
			public int Value;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
		{
			// TypeCast reinterprets both raw pointers at offset 0 as references, so the value is
			// written straight into the caller's snapshot memory.
			CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<SkillBuffer>(component, 0));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in SkillBuffer component)
		{
			snapshot.Value = component.Value;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref SkillBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
		{
			// Takes snapshotBefore as it is; snapshotAfter and both interpolation factors are
			// never read, so the int is never blended between two snapshots.
			component.Value = snapshotBefore.Value;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void RestoreFromBackupGenerated(ref SkillBuffer component, in SkillBuffer backup)
		{
			// Puts the backed-up value back over the component.
			component.Value = backup.Value;
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
		{
			// Here snapshot is the caller's copy of baseline0, not the outgoing data. It is
			// overwritten with a value predicted from baseline0 and the two older baselines.
			snapshot.Value = predictor.PredictInt(snapshot.Value, baseline1.Value, baseline2.Value);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
		{
			// Bit 0 is set when Value differs from the baseline. For example, 5 against 5 gives 0,
			// and 6 against 5 gives 1.
			uint changeMask = (uint)(snapshot.Value != baseline.Value ? 1 : 0);
			// Stores the bit at startOffset in the shared mask buffer, where SerializeGenerated
			// reads it back.
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Tests the bit that CalculateChangeMaskGenerated stored. When the bit is clear
			// nothing is written, so an unchanged value costs only its mask bit.
			if ((GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits) & 1) != 0)
			{
				// Packs the value relative to the baseline with the compression model; 6 against a
				// baseline of 5 is sent as a difference of 1.
				writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
			}
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Computes the mask and writes the data in one pass, instead of the store-then-read
			// pair used by Serialize.
			uint changeMask = (uint)(snapshot.Value != baseline.Value ? 1 : 0);
			if ((changeMask & 1) != 0)
			{
				writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
			}
			// The bit is stored after the write, so the mask buffer ends up with the same bit that
			// Deserialize later consults.
			GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private readonly void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
		{
			// Must test the same bit position the writer set; otherwise the reader would consume
			// data that was never written, or skip data that was.
			if ((GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits) & 1) != 0)
			{
				snapshot.Value = reader.ReadPackedIntDelta(baseline.Value, compressionModel);
			}
			else
			{
				// A clear bit means the value equals the baseline, so the baseline value is copied
				// to leave the snapshot complete.
				snapshot.Value = baseline.Value;
			}
		}

		internal static GhostComponentSerializer.State GetState(ref SystemState state)
		{
			// Built once per type; later calls return the cached struct by value.
			if (!s_StateInitialized)
			{
				// Descriptor read by NetCode: component and snapshot sizes, mask width, all prefab
				// types, sending to all clients including the owner, and the two hash constants
				// written below.
				s_State = new GhostComponentSerializer.State
				{
					GhostFieldsHash = 16573961985553786854L,
					ComponentType = ComponentType.ReadWrite<SkillBuffer>(),
					ComponentSize = UnsafeUtility.SizeOf<SkillBuffer>(),
					SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
					ChangeMaskBits = ChangeMaskBits,
					PrefabType = GhostPrefabType.All,
					SendMask = GhostSendType.AllClients,
					SendToOwner = SendToOwnerType.All,
					VariantHash = 17932977263794099566L,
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
				s_StateInitialized = BufferSerializationHelper<SkillBuffer, Snapshot, SkillBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
			}
			return s_State;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
		{
			CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<SkillBuffer>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public readonly void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
		{
			// Two steps: the mask is stored in changeMaskData first, and SerializeGenerated
			// depends on that stored bit.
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
			// Assigning to a local copies the baseline, so the prediction never touches the
			// caller's baseline0 memory.
			var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
			PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
			// Both the mask and the delta are measured against the predicted value, not against
			// baseline0.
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
