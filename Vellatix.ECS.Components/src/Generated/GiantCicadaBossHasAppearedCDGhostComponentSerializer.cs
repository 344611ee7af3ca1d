/*
 * Replicates the single bool Value of the GiantCicadaBossHasAppearedCD component through Unity
 * NetCode by holding it as a uint 0 or 1 in a one-field Snapshot. Sending goes through
 * CopyToSnapshot and then Serialize, SerializeCombined or SerializeWithPredictedBaseline. In each
 * of those, one change-mask bit decides whether a packed unsigned delta against the baseline is
 * written. Receiving goes through Deserialize and then CopyFromSnapshot, which turns any nonzero
 * value back into true. GetState lazily builds the component's NetCode descriptor and caches it in
 * two static fields shared by every caller. The public methods reinterpret raw pointers as
 * Snapshot or component structs, so the buffers passed in must have those layouts.
 */
namespace Vellatix.ECS.Components.Generated
{
    [global::Unity.Burst.BurstCompile]
    public partial struct GiantCicadaBossHasAppearedCDGhostComponentSerializer : global::Unity.NetCode.IGhostSerializer
    {
        /// <summary>
        /// The snapshot has one field, so one change-mask bit at startOffset is enough to tell
        /// whether Value differs from the baseline. A second field would need a second bit, with
        /// shifted offsets in every mask read and write.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;

        /// <summary>
        /// Evaluates to 4 bytes, since the Snapshot holds one uint.
        /// </summary>
        public int SizeInSnapshot => global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>();

        /// <summary>
        /// The bool is stored as a uint so it can use the unsigned delta writer and the integer
        /// predictor.
        /// </summary>
        public struct Snapshot
        {
            public uint Value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in global::Unity.NetCode.GhostSerializerState serializerState, [global::Unity.Burst.NoAlias] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr component)
        {
            // TypeCast views the snapshot pointer as a writable Snapshot and the component pointer
            // as a GiantCicadaBossHasAppearedCD, with no copy. The memory behind each pointer must
            // match those layouts.
            CopyToSnapshotGenerated(in serializerState, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD>(component));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in global::Unity.NetCode.GhostSerializerState serializerState, ref Snapshot snapshot, in global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD component)
        {
            // true becomes 1u and false becomes 0u, so a snapshot filled here only ever holds
            // those two values.
            snapshot.Value = component.Value ? 1u : 0u;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in global::Unity.NetCode.GhostDeserializerState deserializerState, ref global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Any nonzero value reads as true: 1 or 2 both give true, and 0 gives false. Only
            // snapshotBefore is consulted, so the flag flips at once, and the interpolation
            // factors and snapshotAfter are ignored.
            component.Value = snapshotBefore.Value != 0;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD component, in global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD backup)
        {
            // Takes the bool directly from the backup component, without converting through the
            // uint form.
            component.Value = backup.Value;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor)
        {
            // The predictor works on int, so the uint values are cast to int and the estimate is
            // cast back. For 0 and 1 these casts leave the value unchanged. The result replaces
            // baseline0's value in the caller's local copy.
            snapshot.Value = (uint)predictor.PredictInt((int)snapshot.Value, (int)baseline1.Value, (int)baseline2.Value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset)
        {
            // For example, Value 1 against baseline 0 gives mask 1. Both being 1 gives mask 0, and
            // no bytes are sent for this field.
            var changeMask = (uint)((snapshot.Value != baseline.Value) ? 1 : 0);
            // Records the bit at startOffset. SerializeGenerated reads it back from there, so this
            // has to happen before that call.
            global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // When the bit is set, WritePackedUIntDelta encodes Value relative to baseline.Value
            // through the compression model. When it is clear nothing is written, and the reader
            // uses the baseline instead.
            if ((global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1) & 1u) != 0u)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Repeats the comparison locally, so the write decision does not depend on reading the
            // mask buffer.
            var changeMask = (uint)((snapshot.Value != baseline.Value) ? 1 : 0);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
            // Stored after the write, at the position DeserializeGenerated reads, so the receiver
            // knows whether delta bytes follow.
            global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, global::System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Mirror of SerializeGenerated. A set bit means an unsigned delta follows and is added
            // back onto baseline.Value. A clear bit means nothing was sent, so the baseline is
            // copied. Writer and reader must share the compression model and baseline for the
            // value and the stream position to line up.
            if ((global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1) & 1u) != 0u)
                snapshot.Value = reader.ReadPackedUIntDelta(baseline.Value, compressionModel);
            else
                snapshot.Value = baseline.Value;
        }

        /// <summary>
        /// Creates the NetCode descriptor for this component on the first call and returns the
        /// cached value afterwards. Because State is a struct, the caller gets a copy, and edits to
        /// it leave s_State untouched.
        /// </summary>
        internal static global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref global::Unity.Entities.SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    // The hashes and the send, owner and prefab settings are fixed data for this
                    // component. SendMask ORs the predicted-client flag with the all-client flag.
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = global::Unity.Entities.ComponentType.ReadWrite<global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD>(),
                    ComponentSize = global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD>(),
                    SnapshotSize = global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    SendMask = global::Unity.NetCode.GhostSendType.OnlyPredictedClients | global::Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = global::Unity.NetCode.SendToOwnerType.All,
                    PrefabType = global::Unity.NetCode.GhostPrefabType.All,
                    SerializationStrategyIndex = -1,
                    // Variant hash,
                    VariantHash = 4396088225339493436,
                    SerializesEnabledBit = 0
                };
                // For a zero-sized component type, the stored size is overridden to 0 instead of
                // the struct size that UnsafeUtility.SizeOf reported.
                if (s_State.ComponentType.IsZeroSized) s_State.ComponentSize = 0;
                // The flag becomes true only if SetupFunctionPointers returns true. Otherwise the
                // next call builds the descriptor again and repeats the setup.
                s_StateInitialized = global::Unity.NetCode.ComponentSerializationHelper<global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD, Snapshot, GiantCicadaBossHasAppearedCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }

            return s_State;
        }

        /// <summary>
        /// Static, so the flag and descriptor are shared across all callers of GetState instead of
        /// belonging to one serializer value.
        /// </summary>
        private static bool s_StateInitialized;
        private static global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in global::Unity.NetCode.GhostDeserializerState deserializerState, [global::Unity.Burst.NoAlias] global::System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshotBefore, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshotAfter)
        {
            // snapshotAfter and the interpolation factors are passed through but have no effect,
            // because CopyFromSnapshotGenerated reads only snapshotBefore.
            CopyFromSnapshotGenerated(in deserializerState, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // The change bit must be computed before SerializeGenerated runs, because that method
            // reads the bit from changeMaskData to decide whether to write.
            CalculateChangeMaskGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Compares, writes and stores the bit in one pass, in place of the two-step Serialize.
            SerializeCombinedGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline0, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline1, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Copying baseline0 into a local keeps the prediction from overwriting the caller's
            // baseline buffer.
            var predictedBaseline = global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The change check and the delta both use the predicted baseline rather than
            // baseline0. The baseline later handed to Deserialize must equal this predicted value,
            // or the decoded Value will differ.
            CalculateChangeMaskGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr changeMaskData, int startOffset, [global::Unity.Burst.NoAlias] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline)
        {
            // Writes the decoded uint into the snapshot buffer only. The component's bool is set
            // later by CopyFromSnapshot.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members delegate to the public methods above, so NetCode calls
        /// through IGhostSerializer run the same logic.
        /// </summary>
        void global::Unity.NetCode.IGhostSerializer.CopyToSnapshot(in global::Unity.NetCode.GhostSerializerState serializerState, global::System.IntPtr snapshot, global::System.IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);


        void global::Unity.NetCode.IGhostSerializer.CopyFromSnapshot(in global::Unity.NetCode.GhostDeserializerState serializerState, global::System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, global::System.IntPtr snapshotBefore, global::System.IntPtr snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        void global::Unity.NetCode.IGhostSerializer.SerializeCombined(global::System.IntPtr snapshot, global::System.IntPtr baseline, global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void global::Unity.NetCode.IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor, System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);

        void global::Unity.NetCode.IGhostSerializer.Serialize(global::System.IntPtr snapshot, global::System.IntPtr baseline, global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        /// <summary>
        /// The interface calls the mask pointer changeMask. It is the same buffer the public
        /// Deserialize receives as changeMaskData.
        /// </summary>
        void global::Unity.NetCode.IGhostSerializer.Deserialize(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, global::System.IntPtr changeMask, int startOffset, global::System.IntPtr snapshot, global::System.IntPtr baseline) => Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
