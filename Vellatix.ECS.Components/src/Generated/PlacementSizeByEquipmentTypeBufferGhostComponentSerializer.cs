/*
 * Replicates the byte field sizeVariationToPlace of PlacementSizeByEquipmentTypeBuffer by widening
 * it to a uint in a one-field snapshot and sending it as a packed delta against a baseline,
 * guarded by one change-mask bit. On the sending side, CopyToSnapshot runs first, then one of the
 * serialize paths sets the bit and writes the value only when it differs from the baseline or the
 * predicted baseline. On the receiving side, Deserialize reads the bit and either decodes the
 * delta or copies the baseline, and CopyFromSnapshot narrows the value back to a byte. GetState
 * caches a static registration record, which it sets up through BufferSerializationHelper rather
 * than the component helper.
 */
using UnityEngine;


namespace Vellatix.ECS.Components.Generated
{
    [Unity.Burst.BurstCompile]
    public partial struct PlacementSizeByEquipmentTypeBufferGhostComponentSerializer : Unity.NetCode.IGhostSerializer
    {
        /// <summary>
        /// One mask bit for the one snapshot field. This constant feeds both ChangeMaskSizeInBits
        /// and the State, so the two always agree.
        /// </summary>
        private const int ChangeMaskBits = 1;

        /// <summary>
        /// Becomes true only when SetupFunctionPointers succeeds, so GetState keeps retrying the
        /// setup until it does.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// The cached registration record, shared by every instance and every caller because the
        /// field is static.
        /// </summary>
        private static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;

        /// <summary>
        /// Per-entity layout of the replicated data. SizeInSnapshot and State.SnapshotSize both
        /// measure this struct, so both change automatically when a field is added.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// Held as a uint although the component stores a byte, because the packed delta writer
            /// and reader work on uint and the predictor works on int.
            /// </summary>
            public uint sizeVariationToPlace;
        }

        /// <inheritdoc/>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <inheritdoc/>
        public bool HasGhostFields => true;
        /// <inheritdoc/>
        public int SizeInSnapshot => Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>();

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, [Unity.Burst.NoAlias] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr component)
        {
            // TypeCast reinterprets the raw pointers as typed references, so the caller must pass
            // memory laid out as Snapshot and as PlacementSizeByEquipmentTypeBuffer.
            CopyToSnapshotGenerated(in serializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<PlacementSizeByEquipmentTypeBuffer>(component));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in Unity.NetCode.GhostSerializerState serializerState, ref Snapshot snapshot, in PlacementSizeByEquipmentTypeBuffer component)
        {
			// Widening from byte to uint never loses data: 7 stays 7 and 255 stays 255.
			snapshot.sizeVariationToPlace = (uint)(component.sizeVariationToPlace);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in Unity.NetCode.GhostDeserializerState deserializerState, ref PlacementSizeByEquipmentTypeBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
			// The cast to byte keeps the low 8 bits, so a value that started as a byte comes back
			// unchanged, for example 200 to 200u to 200. Only snapshotBefore is read;
			// snapshotAfter and both interpolation factors play no part, so there is no blending
			// between snapshots.
			component.sizeVariationToPlace = (byte)(snapshotBefore.sizeVariationToPlace);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref PlacementSizeByEquipmentTypeBuffer component, in PlacementSizeByEquipmentTypeBuffer backup)
        {
			// Copies the single backed-up field back into the component.
			component.sizeVariationToPlace = backup.sizeVariationToPlace;
		}
		/// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor)
        {
            // Replaces the field of the caller's copy of baseline0 with the predictor's
            // extrapolation from baseline1 and baseline2. The value goes through int and back to
            // uint.
            snapshot.sizeVariationToPlace = (uint)predictor.PredictInt((int)snapshot.sizeVariationToPlace, (int)baseline1.sizeVariationToPlace, (int)baseline2.sizeVariationToPlace);
		}

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias]System.IntPtr changeMaskData, int startOffset)
        {
            {
                // The bit is set only on a difference. For example, 4 against baseline 3 gives 1,
                // while 3 against 3 gives 0 and nothing is sent.
                uint changeMask = (snapshot.sizeVariationToPlace != baseline.sizeVariationToPlace) ? 1u : 0;
                // startOffset + 0 places this field's bit first in the component's part of the
                // mask; it is the only bit there.
                Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
            }
        }

		// 'Serialize' api normally analyses the entire change mask for the serialized component.
        // recomputing the change mask every time because there isn't any information shared about which fields were caculated as changed.
        // splitting this functionality into two separate methods,
        // so that 'SerializeGenerated' can operate without recalculating the change mask.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias]System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored, so that method must
            // have run first with the same buffer and offset.
            uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            // Tests bit 0 directly. Since exactly one bit was read, this gives the same result as
            // testing the whole value for non-zero.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.sizeVariationToPlace, baseline.sizeVariationToPlace, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias]System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            {
                // Compares directly instead of reading the mask, so this path needs no earlier
                // call to CalculateChangeMaskGenerated.
                uint changeMask = (snapshot.sizeVariationToPlace != baseline.sizeVariationToPlace) ? 1u : 0;
                if ((changeMask & (1 << 0)) != 0)
                    writer.WritePackedUIntDelta(snapshot.sizeVariationToPlace, baseline.sizeVariationToPlace, compressionModel);
                // The mask bit is stored after the write, so the receiver finds the same bit that
                // decided whether the value was sent.
                Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Must use the same startOffset the writer used, so that the bit read here decides the
            // write and the read in the same way on both ends.
            uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.sizeVariationToPlace = reader.ReadPackedUIntDelta(baseline.sizeVariationToPlace, compressionModel);
            else
                snapshot.sizeVariationToPlace = baseline.sizeVariationToPlace;
        }
        /// <summary>
        /// Builds the registration record on the first call and returns the cached copy afterwards.
        /// The record carries the type, the component and snapshot sizes, the mask width and the
        /// send rules that NetCode uses to route this serializer.
        /// </summary>
        internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref Unity.Entities.SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854UL,
                    ComponentType = Unity.Entities.ComponentType.ReadWrite<PlacementSizeByEquipmentTypeBuffer>(),
                    ComponentSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<PlacementSizeByEquipmentTypeBuffer>(),
                    SnapshotSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = Unity.NetCode.GhostPrefabType.All,
                    SendMask = Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = Unity.NetCode.SendToOwnerType.All,
                    VariantHash = 6309633034768992302,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // SizeOf reports at least 1 even for an empty struct, so for a zero-sized type the
                // size is forced to 0.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // BufferSerializationHelper, not the component helper, sets up the function
                // pointers here. The record is passed by reference, and success ends the lazy
                // setup.
                s_StateInitialized = Unity.NetCode.BufferSerializationHelper<PlacementSizeByEquipmentTypeBuffer, Snapshot, PlacementSizeByEquipmentTypeBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
			}
            // Later calls skip the block above and return the same cached record.
            return s_State;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState deserializerState, [Unity.Burst.NoAlias] System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshotBefore, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshotAfter)
        {
            // Casts the raw pointers and forwards them; snapshotAfter is cast, but the typed
            // method reads only snapshotBefore.
            CopyFromSnapshotGenerated(in deserializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<PlacementSizeByEquipmentTypeBuffer>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // The mask must be written before SerializeGenerated runs, because that method reads
            // the bit back instead of comparing the snapshots.
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Forwards to the single-pass path, which computes, writes and stores the bit in one
            // call.
            SerializeCombinedGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline0, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline1, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // A local copy of baseline0, so the prediction below never alters the stored baseline.
            var predictedBaseline = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Diffing against the predicted value means an exact prediction clears the bit and
            // sends nothing for this field.
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr changeMaskData, int startOffset, [Unity.Burst.NoAlias] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline)
        {
            // Casts the raw pointers and forwards them; the decoded value lands in the caller's
            // snapshot memory.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Each explicit interface member below forwards to the public method of the same name, so
        /// both ways of calling run the same code.
        /// </summary>
        void Unity.NetCode.IGhostSerializer.CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, System.IntPtr snapshot, System.IntPtr component)
		{
			CopyToSnapshot(in serializerState, snapshot, component);
		}
        void Unity.NetCode.IGhostSerializer.CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState serializerState, System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, System.IntPtr snapshotBefore, System.IntPtr snapshotAfter)
		{
			CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
		}
        void Unity.NetCode.IGhostSerializer.SerializeCombined(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
        void Unity.NetCode.IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
		}
        void Unity.NetCode.IGhostSerializer.Serialize(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
		{
			Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
		}
        void Unity.NetCode.IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
		{
			Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
		}
	}
}
