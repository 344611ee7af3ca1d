/*
 * Replicates the two integer fields of MortarProjectileDamageEffectCD through Unity NetCode ghost
 * snapshots. CopyToSnapshot copies the component into a Snapshot. Serialize builds a change mask
 * against a baseline and writes only the changed fields as packed deltas. Deserialize reads that
 * mask back and fills each field either from the stream or from the baseline. CopyFromSnapshot
 * writes the received values back into the component. Every mask method uses the same layout: bit
 * 0 is damage and bit 1 is tileDamage. GetState builds the serializer description once, caches it
 * in static fields, and hands it to NetCode for function-pointer setup.
 */
namespace Vellatix.ECS.Components.Generated
{
    [global::Unity.Burst.BurstCompileAttribute]
    public partial struct MortarProjectileDamageEffectCDGhostComponentSerializer : global::Unity.NetCode.IGhostSerializer
	{
		/// <summary>
		/// One bit per Snapshot field: value 1 for damage and value 2 for tileDamage. Adding or
		/// removing a field means changing this count, Snapshot, and every mask and stream method
		/// together, because reader and writer depend on the same bit positions and field order.
		/// </summary>
		const int ChangeMaskBits = 2;
		public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <summary>
        /// Reported as true because Snapshot carries two replicated fields, so NetCode has
        /// per-field data to mask and stream for this component.
        /// </summary>
        public bool HasGhostFields => true;
        /// <summary>
        /// Measured with UnsafeUtility.SizeOf on the Snapshot struct, which holds two ints, so 8
        /// bytes. GetState reuses the same measurement for SnapshotSize, so both stay in step when
        /// fields change.
        /// </summary>
        public int SizeInSnapshot => global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>();
		/// <summary>
		/// TypeCast reinterprets the raw pointers as a Snapshot and a component without any check.
		/// The caller must pass memory laid out as those exact structs, or the copy reads and
		/// writes the wrong bytes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void CopyToSnapshot(in global::Unity.NetCode.GhostSerializerState serializerState, [global::Unity.Burst.NoAlias]global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr component)
		{
			CopyToSnapshotGenerated(in serializerState, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD>(component));
		}

		/// <summary>
		/// Copies the integers as they are, with no quantization or conversion, so the snapshot
		/// holds exactly the component's values.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void CopyToSnapshotGenerated(in global::Unity.NetCode.GhostSerializerState serializerState, ref Snapshot snapshot, in global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD component)
		{
			snapshot.damage = component.damage;
			snapshot.tileDamage = component.tileDamage;
        }

		/// <summary>
		/// The interpolation factors and snapshotAfter are never read, and both fields are taken
		/// from snapshotBefore. For example, with damage 10 before, 20 after and factor 0.5, the
		/// component receives 10, so values step between snapshots rather than blend.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void CopyFromSnapshotGenerated(in global::Unity.NetCode.GhostDeserializerState deserializerState, ref global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
		{
			component.damage = snapshotBefore.damage;
			component.tileDamage = snapshotBefore.tileDamage;
		}
		/// <summary>
		/// Overwrites both fields from the backup copy, returning the component to the saved
		/// values.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void RestoreFromBackupGenerated(ref global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD component, in global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD backup)
		{
			component.damage = backup.damage;
			component.tileDamage = backup.tileDamage;
		}
		/// <summary>
		/// Replaces each field of the passed snapshot with the predictor's integer guess from
		/// baseline1 and baseline2. SerializeWithPredictedBaseline then uses that result as the
		/// baseline for both the mask and the delta encoding.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor)
		{
			snapshot.damage = predictor.PredictInt(snapshot.damage, baseline1.damage, baseline2.damage);
			snapshot.tileDamage = predictor.PredictInt(snapshot.tileDamage, baseline1.tileDamage, baseline2.tileDamage);
		}
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias]global::System.IntPtr changeMaskData, int startOffset)
		{
			// Each field is compared with plain inequality. For example, a snapshot of damage 30
			// and tileDamage 5 against a baseline of 30 and 4 gives mask 0 for damage, then 2
			// after the next line, so only tileDamage is marked.
			var changeMask = (snapshot.damage != baseline.damage ? 1u : 0u);
			changeMask |= (snapshot.tileDamage != baseline.tileDamage ? 2u : 0u);
			// Stores ChangeMaskBits bits at startOffset in the shared mask buffer.
			// SerializeGenerated and DeserializeGenerated later read that same position, so the
			// offset must match across all three.
			global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias]global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Reads back the mask written by CalculateChangeMaskGenerated, so that method must run
			// first with the same buffer and offset, as Serialize does. A field whose bit is clear
			// adds nothing to the stream.
			var changeMask = global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
			if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.damage, baseline.damage, compressionModel);
            if ((changeMask & (1u << 1)) != 0)
				writer.WritePackedIntDelta(snapshot.tileDamage, baseline.tileDamage, compressionModel);
        }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias]global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Builds each mask bit and writes the matching field in a single pass, instead of
			// storing the mask first and reading it back. Fields still go out in the order damage
			// then tileDamage, the same order SerializeGenerated uses, so DeserializeGenerated can
			// read either form.
			var changeMask = (snapshot.damage != baseline.damage ? 1u : 0u);
			if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.damage, baseline.damage, compressionModel);
			changeMask |= (snapshot.tileDamage != baseline.tileDamage ? 2u : 0u);
			if ((changeMask & (1u << 1)) != 0)
				writer.WritePackedIntDelta(snapshot.tileDamage, baseline.tileDamage, compressionModel);
			// The finished two-bit mask is stored only after both fields are written. Until this
			// line, changeMaskData at startOffset does not describe this call's output.
			global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		void DeserializeGenerated(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, global::System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
		{
			// The mask must already be present in changeMaskData at startOffset before this runs.
			// The fields must be read in the same order they were written, damage first, because
			// the stream has no field tags.
			var changeMask = global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
			// Example with mask 2: damage is copied from the baseline and consumes no stream bits.
			// tileDamage is the baseline value plus the delta read from the stream.
			if ((changeMask & (1u << 0)) != 0)
                snapshot.damage = reader.ReadPackedIntDelta(baseline.damage, compressionModel);
            else
				snapshot.damage = baseline.damage;
            if ((changeMask & (1u << 1)) != 0)
				snapshot.tileDamage = reader.ReadPackedIntDelta(baseline.tileDamage, compressionModel);
            else
				snapshot.tileDamage = baseline.tileDamage;
        }

		/// <summary>
		/// Static cache shared by every use of this serializer type. The flag records whether
		/// s_State was fully set up.
		/// </summary>
		static bool s_StateInitialized;
		static global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;
		internal static global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref global::Unity.Entities.SystemState state)
		{
			// The State is built on the first call. If SetupFunctionPointers returns false, the
			// flag stays false and the next call builds and sets it up again.
			if (!s_StateInitialized)
            {
			    s_State = new global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    // Fixed hash constants plus settings for prefab type, send mask and owner
                    // sending. SerializationStrategyIndex is -1 and SerializesEnabledBit is 0.
                    // ComponentSize and SnapshotSize come from the same SizeOf calls used
                    // elsewhere in this struct.
                    GhostFieldsHash = 15715212353518195692,
                    ComponentType = global::Unity.Entities.ComponentType.ReadWrite<global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD>(),
                    ComponentSize = global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD>(),
                    SnapshotSize = global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = global::Unity.NetCode.GhostPrefabType.All,
                    SendMask = global::Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = global::Unity.NetCode.SendToOwnerType.All,
                    VariantHash = 11363529822092469982,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // An empty C# struct still measures 1 byte with SizeOf, so zero-sized component
                // types have their size forced to 0 here.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // SetupFunctionPointers receives s_State and the SystemState by reference, and its
                // boolean result decides whether the cache counts as ready.
                s_StateInitialized = global::Unity.NetCode.ComponentSerializationHelper<global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD, global::Vellatix.ECS.Components.Generated.MortarProjectileDamageEffectCDGhostComponentSerializer.Snapshot, global::Vellatix.ECS.Components.Generated.MortarProjectileDamageEffectCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
			// State is a struct, so callers receive their own copy of the cached value.
			return s_State;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void CopyFromSnapshot(in global::Unity.NetCode.GhostDeserializerState deserializerState, [global::Unity.Burst.NoAlias] global::System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr snapshotBefore, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr snapshotAfter)
		{
			CopyFromSnapshotGenerated(in deserializerState, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void Serialize([global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Computes and stores the mask first, because SerializeGenerated on the next line
			// reads it back from the same buffer and offset.
			CalculateChangeMaskGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
			SerializeGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void SerializeCombined([global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
		{
			SerializeCombinedGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void SerializeWithPredictedBaseline([global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr baseline0, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr baseline1, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
		{
			// Assigning the ref returned by TypeCast to a var local copies the struct, so the
			// prediction below changes only this copy and not the baseline0 memory.
			var predictedBaseline = global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
			PredictDeltaGenerated(ref predictedBaseline, in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
			// Both the mask and the deltas are taken against the predicted values. A field that
			// matches its prediction therefore costs no stream bits, even if it differs from
			// baseline0.
			CalculateChangeMaskGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
			SerializeGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public void Deserialize(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr changeMaskData, int startOffset, [global::Unity.Burst.NoAlias] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias, global::Unity.Collections.ReadOnly] global::System.IntPtr baseline)
		{
			// Casts the raw snapshot and baseline pointers and forwards them, so the snapshot
			// memory is written field by field from the stream or the baseline.
			DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline));
		}
		/// <summary>
		/// Explicit IGhostSerializer implementation that forwards to the public method of the same
		/// name. The public methods add NoAlias and ReadOnly hints on their pointer parameters,
		/// which these interface signatures lack.
		/// </summary>
		void global::Unity.NetCode.IGhostSerializer.CopyToSnapshot(in global::Unity.NetCode.GhostSerializerState serializerState, global::System.IntPtr snapshot, global::System.IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        /// <summary>
        /// The interface names this parameter serializerState, but it carries the deserializer
        /// state and is passed to the deserializing copy unchanged.
        /// </summary>
        void global::Unity.NetCode.IGhostSerializer.CopyFromSnapshot(in global::Unity.NetCode.GhostDeserializerState serializerState, global::System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, global::System.IntPtr snapshotBefore, global::System.IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }

        void global::Unity.NetCode.IGhostSerializer.SerializeCombined(global::System.IntPtr snapshot, global::System.IntPtr baseline, global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void global::Unity.NetCode.IGhostSerializer.SerializeWithPredictedBaseline(global::System.IntPtr snapshot, global::System.IntPtr baseline0, global::System.IntPtr baseline1, global::System.IntPtr baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor, global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        }

        void global::Unity.NetCode.IGhostSerializer.Serialize(global::System.IntPtr snapshot, global::System.IntPtr baseline, global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        /// <summary>
        /// The interface parameter named changeMask is the mask buffer and is forwarded as
        /// changeMaskData to Deserialize.
        /// </summary>
        void global::Unity.NetCode.IGhostSerializer.Deserialize(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, global::System.IntPtr changeMask, int startOffset, global::System.IntPtr snapshot, global::System.IntPtr baseline)
        {
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
        }
		/// <summary>
		/// Wire and storage form of the component. Field order here sets its memory layout, and the
		/// serializer methods handle the fields in the same order, damage then tileDamage.
		/// </summary>
		public struct Snapshot
		{
			public int damage;
			public int tileDamage;
		}
    }
}
