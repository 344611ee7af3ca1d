/*
 * Replicates the single state field of the CoreBossSpawnCD component through Unity NetCode by
 * copying it into a one-int Snapshot and delta-encoding that snapshot against a baseline. Outgoing
 * data goes from the component through CopyToSnapshot into Serialize, SerializeCombined or
 * SerializeWithPredictedBaseline. Each of those sets one change-mask bit and writes a packed delta
 * only when the value differs from the baseline. Incoming data goes through Deserialize into the
 * snapshot and then through CopyFromSnapshot into the component. GetState builds the NetCode
 * descriptor for this component on first use and caches it in two static fields shared by every
 * caller. The public methods take raw pointers and reinterpret them as Snapshot or component
 * structs, so callers must pass buffers laid out as those types.
 */
namespace Vellatix.ECS.Components.Generated
{
    [global::Unity.Burst.BurstCompile]
    public partial struct CoreBossSpawnCDGhostComponentSerializer : global::Unity.NetCode.IGhostSerializer
    {
        /// <summary>
        /// One change-mask bit is enough because the snapshot carries a single field. Bit 0 at
        /// startOffset records whether state differs from the baseline. Adding a field would need
        /// another bit, and every mask read and write below would need matching offsets.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;

        /// <summary>
        /// Byte size of one Snapshot. With a single int field this is 4.
        /// </summary>
        public int SizeInSnapshot => global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>();

        /// <summary>
        /// Network-side copy of the component. The enum is held as its int value so it can go
        /// through the integer delta and prediction helpers.
        /// </summary>
        public struct Snapshot
        {
            public int state;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in global::Unity.NetCode.GhostSerializerState serializerState, [global::Unity.Burst.NoAlias] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr component)
        {
            // TypeCast reinterprets the raw pointers in place as a Snapshot and a CoreBossSpawnCD.
            // The snapshot pointer must therefore address writable memory of Snapshot layout, and
            // the component pointer must address a CoreBossSpawnCD.
            CopyToSnapshotGenerated(in serializerState, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.CoreBossSpawnCD>(component));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in global::Unity.NetCode.GhostSerializerState serializerState, ref Snapshot snapshot, in global::Vellatix.ECS.Components.CoreBossSpawnCD component)
        {
            // The enum is converted to its underlying numeric value. A member whose value is 2 is
            // stored as 2, and the cast back in CopyFromSnapshotGenerated restores the same
            // member.
            snapshot.state = (int)component.state;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in global::Unity.NetCode.GhostDeserializerState deserializerState, ref global::Vellatix.ECS.Components.CoreBossSpawnCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read, so the interpolation factors and snapshotAfter have no
            // effect. The state switches to the received value at once instead of blending between
            // two snapshots.
            component.state = (global::Vellatix.ECS.Components.CoreBossSpawnState)snapshotBefore.state;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref global::Vellatix.ECS.Components.CoreBossSpawnCD component, in global::Vellatix.ECS.Components.CoreBossSpawnCD backup)
        {
            // Copies the enum straight from the backup component, without passing through the
            // snapshot's int form.
            component.state = backup.state;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor)
        {
            // Replaces the value copied from baseline0 with the predictor's estimate built from
            // the three baselines. The current snapshot is then encoded as a delta against this
            // estimate, so a close guess gives a zero or small delta.
            snapshot.state = predictor.PredictInt(snapshot.state, baseline1.state, baseline2.state);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset)
        {
            // Compares the raw ints: equal values give mask 0 and different values give 1. For
            // example, state 3 against baseline 3 yields 0, and nothing is written for this
            // component.
            var changeMask = (uint)((snapshot.state != baseline.state) ? 1 : 0);
            // Stores the bit at startOffset in the shared change-mask buffer. SerializeGenerated
            // later reads it back from the same position, so this call has to run first.
            global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored. When the bit is set,
            // WritePackedIntDelta encodes the difference through the compression model; for
            // example, state 5 with baseline 3 encodes a delta of 2. When it is clear no bytes are
            // written, and the reader falls back to the baseline.
            if ((global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1) & 1u) != 0u)
                writer.WritePackedIntDelta(snapshot.state, baseline.state, compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Same comparison as CalculateChangeMaskGenerated, but the bit is kept in a local.
            // That lets the delta be written without reading the mask buffer back.
            var changeMask = (uint)((snapshot.state != baseline.state) ? 1 : 0);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.state, baseline.state, compressionModel);
            // The bit is recorded after the write, at the startOffset that DeserializeGenerated
            // reads. The receiver needs it to know whether delta bytes follow for this field.
            global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, global::System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Mirror of SerializeGenerated. A set bit means a packed int delta follows and is
            // applied to baseline.state. A clear bit means nothing was sent, so the baseline value
            // is copied. The reader must use the same compression model and baseline as the
            // writer, or the decoded value and the stream position will not match.
            if ((global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1) & 1u) != 0u)
                snapshot.state = reader.ReadPackedIntDelta(baseline.state, compressionModel);
            else
                snapshot.state = baseline.state;
        }

        /// <summary>
        /// Builds the NetCode descriptor for this component on the first call and returns the
        /// cached copy afterwards. The returned State is a struct, so changes the caller makes to
        /// it do not reach s_State.
        /// </summary>
        internal static global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref global::Unity.Entities.SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    // The hashes and the send, owner and prefab settings are fixed data for this
                    // component. SendMask combines the predicted-client and all-client flags with
                    // a bitwise OR.
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = global::Unity.Entities.ComponentType.ReadWrite<global::Vellatix.ECS.Components.CoreBossSpawnCD>(),
                    ComponentSize = global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.CoreBossSpawnCD>(),
                    SnapshotSize = global::Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    SendMask = global::Unity.NetCode.GhostSendType.OnlyPredictedClients | global::Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = global::Unity.NetCode.SendToOwnerType.All,
                    PrefabType = global::Unity.NetCode.GhostPrefabType.All,
                    SerializationStrategyIndex = -1,
                    // Variant hash,
                    VariantHash = 5764182462250466660,
                    SerializesEnabledBit = 0
                };
                // For zero-sized component types, the size is forced to 0 in place of what
                // UnsafeUtility.SizeOf returned for the struct.
                if (s_State.ComponentType.IsZeroSized) s_State.ComponentSize = 0;
                // The initialized flag takes the return value of SetupFunctionPointers. If that
                // returns false, the next call rebuilds s_State and tries the setup again.
                s_StateInitialized = global::Unity.NetCode.ComponentSerializationHelper<global::Vellatix.ECS.Components.CoreBossSpawnCD, Snapshot, CoreBossSpawnCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }

            return s_State;
        }

        /// <summary>
        /// Static, so the flag and the cached descriptor are shared by all callers of GetState
        /// rather than held per serializer instance.
        /// </summary>
        private static bool s_StateInitialized;
        private static global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in global::Unity.NetCode.GhostDeserializerState deserializerState, [global::Unity.Burst.NoAlias] global::System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshotBefore, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshotAfter)
        {
            // Both snapshot pointers are cast and passed on, even though CopyFromSnapshotGenerated
            // reads only snapshotBefore.
            CopyFromSnapshotGenerated(in deserializerState, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.CoreBossSpawnCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Order matters here. The change bit is written first, and SerializeGenerated reads
            // that same bit to decide whether to emit the delta.
            CalculateChangeMaskGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Single-pass alternative to Serialize: comparison, write and change-bit storage all
            // happen in one call.
            SerializeCombinedGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline0, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline1, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor, [global::Unity.Burst.NoAlias] global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel)
        {
            // A local copy of baseline0, so the prediction overwrites only this copy and never the
            // caller's baseline buffer.
            var predictedBaseline = global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Both change detection and the delta are measured against the predicted value, not
            // against baseline0. For the decoded state to match, the baseline later given to
            // Deserialize must equal this predicted value.
            CalculateChangeMaskGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr changeMaskData, int startOffset, [global::Unity.Burst.NoAlias] global::System.IntPtr snapshot, [global::Unity.Burst.NoAlias][global::Unity.Collections.ReadOnly] global::System.IntPtr baseline)
        {
            // Fills only the snapshot buffer with the decoded value. The component itself changes
            // later, through CopyFromSnapshot.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in global::Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members forward to the public methods above, so calls made
        /// through IGhostSerializer run the same code.
        /// </summary>
        void global::Unity.NetCode.IGhostSerializer.CopyToSnapshot(in global::Unity.NetCode.GhostSerializerState serializerState, global::System.IntPtr snapshot, global::System.IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);


        void global::Unity.NetCode.IGhostSerializer.CopyFromSnapshot(in global::Unity.NetCode.GhostDeserializerState serializerState, global::System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, global::System.IntPtr snapshotBefore, global::System.IntPtr snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        void global::Unity.NetCode.IGhostSerializer.SerializeCombined(global::System.IntPtr snapshot, global::System.IntPtr baseline, global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void global::Unity.NetCode.IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref global::Unity.NetCode.GhostDeltaPredictor predictor, System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);

        void global::Unity.NetCode.IGhostSerializer.Serialize(global::System.IntPtr snapshot, global::System.IntPtr baseline, global::System.IntPtr changeMaskData, int startOffset, ref global::Unity.Collections.DataStreamWriter writer, in global::Unity.Collections.StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        /// <summary>
        /// The interface calls the mask pointer changeMask. It is the same buffer that the public
        /// Deserialize reads as changeMaskData.
        /// </summary>
        void global::Unity.NetCode.IGhostSerializer.Deserialize(ref global::Unity.Collections.DataStreamReader reader, in global::Unity.Collections.StreamCompressionModel compressionModel, global::System.IntPtr changeMask, int startOffset, global::System.IntPtr snapshot, global::System.IntPtr baseline) => Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
