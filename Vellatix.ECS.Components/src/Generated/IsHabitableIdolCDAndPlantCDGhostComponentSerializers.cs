/*
 * Converts two ECS components, IsHabitableIdolCD with a FixedString64Bytes Value and PlantCD with
 * an int numberOfPlantsToDrop, to and from Unity Netcode ghost snapshots. Each serializer struct
 * copies its single field into a one-field Snapshot. It compares that snapshot with a baseline to
 * set one change-mask bit at startOffset, and writes the field as a packed delta only when that
 * bit is 1. Deserialize reads the same bit and either decodes the delta against the baseline or
 * copies the baseline, and CopyFromSnapshot writes snapshotBefore's value back into the component.
 * GetState builds each serializer's static State once, and sender and receiver must share the same
 * bit offset and baseline for a delta to decode.
 */
namespace Vellatix.ECS.Components.Generated
{
    [Unity.Burst.BurstCompile]
    public partial struct IsHabitableIdolCDGhostComponentSerializer : Unity.NetCode.IGhostSerializer
    {
        /// <summary>
        /// Wire-side copy of IsHabitableIdolCD; its layout fixes SizeInSnapshot and the State's
        /// SnapshotSize, so adding a field here changes both.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// Holds the whole fixed-capacity string, so every snapshot of this component has the
            /// same size no matter how long the text is.
            /// </summary>
            public Unity.Collections.FixedString64Bytes Value;
        }
        /// <summary>
        /// One bit covers the single Value field, so every mask read or write below uses numBits 1
        /// at startOffset + 0.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Taken from the Snapshot layout at run time, so it stays equal to the SnapshotSize that
        /// GetState records.
        /// </summary>
        public int SizeInSnapshot => Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Entry point that turns raw snapshot and component pointers into typed references and
        /// hands them to CopyToSnapshotGenerated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, [Unity.Burst.NoAlias] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr component)
        {
            // TypeCast views each IntPtr as a reference of the named type, so the copy writes
            // straight into the snapshot buffer without a temporary.
            CopyToSnapshotGenerated(in serializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<IsHabitableIdolCD>(component));
        }

        /// <summary>
        /// Fills one snapshot from the live component; serializerState is accepted but not read
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in Unity.NetCode.GhostSerializerState serializerState, ref Snapshot snapshot, in IsHabitableIdolCD component)
        {
            snapshot.Value = component.Value;
        }

        /// <summary>
        /// Restores the component from received snapshots; snapshotAfter and both interpolation
        /// factors are accepted but never read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in Unity.NetCode.GhostDeserializerState deserializerState, 
            ref IsHabitableIdolCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Takes snapshotBefore as it is, so a string can't be blended between two ticks, and
            // the component shows the older snapshot's text until the next one is applied.
            component.Value = snapshotBefore.Value;
        }

        /// <summary>
        /// Copies Value from a backup copy of the component back into the live one; no snapshot is
        /// involved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref IsHabitableIdolCD component, in IsHabitableIdolCD backup)
        {
            component.Value = backup.Value;
        }

        /// <summary>
        /// The body is empty, so in SerializeWithPredictedBaseline the predicted baseline stays a
        /// plain copy of baseline0, and baseline1, baseline2 and the predictor have no effect for
        /// this type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor)
        {
        }

        /// <summary>
        /// Writes a single bit for Value into changeMaskData; SerializeGenerated later reads that
        /// same bit back to decide whether to write.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset)
        {
            // Uses the string's Equals rather than a reference check, so two equal texts give 0
            // and write nothing. For example, "Ab" against baseline "Ab" gives 0, while "Ab"
            // against "Ac" gives 1.
            uint changed = snapshot.Value.Equals(baseline.Value) ? 0u : 1u;
            // The bit goes at startOffset + 0; a different offset here than in SerializeGenerated
            // or DeserializeGenerated would make the receiver read the wrong bit.
            Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changed, offsetInBits:startOffset + 0, numBits:1);
        }

        /// <summary>
        /// Writes Value only when the mask bit is already set, so CalculateChangeMaskGenerated must
        /// run first with the same startOffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated stored rather than comparing
            // again, which keeps the bitstream and the mask in step.
            var changed = (Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, offsetInBits:startOffset + 0, numBits:1)) != 0;
            if (changed)
            {
                // Encodes the string relative to the baseline string with the shared compression
                // model; the receiver needs that same baseline to rebuild it.
                writer.WritePackedFixedString64Delta(snapshot.Value, baseline.Value, compressionModel);
            }
        }

        /// <summary>
        /// Does compare-and-write in one pass: the equality test decides both the write and the
        /// mask bit, so no earlier mask step is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            uint changed = snapshot.Value.Equals(baseline.Value) ? 0u : 1u;
            // With the bit at 0, nothing is written for this component and the receiver falls back
            // to the baseline value.
            if (changed != 0)
            {
                writer.WritePackedFixedString64Delta(snapshot.Value, baseline.Value, compressionModel);
            }
            // Stores the bit after the payload. The order doesn't matter here, since
            // changeMaskData is a separate buffer from the writer's stream.
            Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changed, offsetInBits:startOffset + 0, numBits:1);
        }

        /// <summary>
        /// Mirror of SerializeGenerated on the receiving side; the mask bit must already be present
        /// in changeMaskData before this runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // One bit decides whether any string bytes follow in the stream for this component.
            var anyChanged = (Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, offsetInBits:startOffset + 0, numBits:1)) != 0;
            if (anyChanged)
            {
                // Decodes against the same baseline the sender used; a different baseline would
                // rebuild a wrong string.
                snapshot.Value = reader.ReadPackedFixedString64Delta(baseline.Value, compressionModel);
            }
            else
            {
                // No payload was sent, so the field must still be filled from the baseline, or the
                // snapshot would keep whatever the buffer held before.
                snapshot.Value = baseline.Value;
            }
        }
        
        
        /// <summary>
        /// Static per serializer type and shared by every instance, so state is built at most once
        /// per successful setup, not per call.
        /// </summary>
        static bool                                                         s_StateInitialized;
        static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;
        /// <summary>
        /// Lazily builds the serializer description that Netcode registers for IsHabitableIdolCD
        /// and returns a copy of it.
        /// </summary>
        internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref Unity.Entities.SystemState state)
        {
            // Stays false until SetupFunctionPointers reports success, so a failed setup is
            // rebuilt on the next call.
            if (!s_StateInitialized)
            {
                // Records the component type as read-write plus the component and snapshot sizes,
                // mask width, prefab, send and owner targeting, and the two hashes that identify
                // the field layout and variant.
                s_State = new Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = Unity.Entities.ComponentType.ReadWrite<IsHabitableIdolCD>(),
                    ComponentSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<IsHabitableIdolCD>(),
                    SnapshotSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = Unity.NetCode.GhostPrefabType.All,
                    SendMask = Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = Unity.NetCode.SendToOwnerType.All,
                    VariantHash = 4558448324989612754,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // A zero-sized component type is forced to a ComponentSize of 0 instead of the
                // value SizeOf returned.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Reads the return value of SetupFunctionPointers as the success flag; it receives
                // s_State by ref so it can fill in the function pointers.
                s_StateInitialized = Unity.NetCode.ComponentSerializationHelper<IsHabitableIdolCD, Snapshot, IsHabitableIdolCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // Returns the cached struct by value, so changes a caller makes to the result don't
            // reach s_State.
            return s_State;
        }
        
        /// <summary>
        /// Pointer-based form of CopyFromSnapshotGenerated; both snapshot pointers are cast, even
        /// though only snapshotBefore is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState deserializerState, [Unity.Burst.NoAlias] System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshotBefore, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<IsHabitableIdolCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        /// <summary>
        /// Two-step send: the change mask is computed into changeMaskData first, then the payload
        /// is written from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Must come before SerializeGenerated, which only reads the bit this call stores.
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Single-pass alternative to Serialize; it leaves the same mask bit and the same stream
        /// bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Serializes against a baseline predicted from three earlier ones instead of a single
        /// baseline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline0, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline1, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local, so the prediction step can overwrite it without
            // touching the buffer behind the pointer.
            var predictedBaseline = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // For this type PredictDeltaGenerated does nothing, so predictedBaseline is still
            // baseline0 afterwards.
            PredictDeltaGenerated(ref predictedBaseline, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The change bit is measured against the predicted value, not against the raw
            // baseline0 pointer.
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            // The delta is written relative to predictedBaseline, so the receiver must decode
            // against that same predicted value.
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Typed entry for DeserializeGenerated, which fills the snapshot at the snapshot pointer
        /// from the stream or the baseline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr changeMaskData, int startOffset, [Unity.Burst.NoAlias] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Explicit interface members like this one forward unchanged to the public methods of the
        /// same name, so callers through IGhostSerializer and direct callers run the same code.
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

        /// <summary>
        /// The interface names the mask parameter changeMask; it is passed on as changeMaskData.
        /// </summary>
        void Unity.NetCode.IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }

    [Unity.Burst.BurstCompile]
    public partial struct PlantCDGhostComponentSerializer : Unity.NetCode.IGhostSerializer
    {
        /// <summary>
        /// Wire-side copy of PlantCD, holding only the integer count.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// Plain int, so a snapshot here is as wide as one int field.
            /// </summary>
            public int numberOfPlantsToDrop;
        }
        /// <summary>
        /// One bit for the single numberOfPlantsToDrop field, read and written at startOffset + 0
        /// throughout.
        /// </summary>
        private const int ChangeMaskBits = 1;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Follows the Snapshot layout and matches the SnapshotSize recorded in GetState.
        /// </summary>
        public int SizeInSnapshot => Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// Views the raw pointers as Snapshot and PlantCD and copies the count into the snapshot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, [Unity.Burst.NoAlias] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr component)
        {
            CopyToSnapshotGenerated(in serializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<PlantCD>(component));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in Unity.NetCode.GhostSerializerState serializerState, ref Snapshot snapshot, in PlantCD component)
        {
            // Direct copy of the count, with no scaling or clamping, so negative values pass
            // through unchanged.
            snapshot.numberOfPlantsToDrop = component.numberOfPlantsToDrop;
        }

        /// <summary>
        /// Restores the count from received snapshots; snapshotAfter and the interpolation factors
        /// are not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in Unity.NetCode.GhostDeserializerState deserializerState, 
            ref PlantCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Takes snapshotBefore exactly. With counts of 4 before and 6 after, the component
            // gets 4, not an in-between value.
            component.numberOfPlantsToDrop = snapshotBefore.numberOfPlantsToDrop;
        }

        /// <summary>
        /// Copies the count from a backup copy of the component back into the live one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref PlantCD component, in PlantCD backup)
        {
            component.numberOfPlantsToDrop = backup.numberOfPlantsToDrop;
        }

        /// <summary>
        /// Unlike the string serializer, this one really replaces the snapshot value with a
        /// prediction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor)
        {
            // The predictor receives baseline0's value (already in snapshot) with baseline1 and
            // baseline2 and returns the predicted count. If the prediction matches the new value,
            // CalculateChangeMaskGenerated sets bit 0 and nothing is sent.
            snapshot.numberOfPlantsToDrop = predictor.PredictInt(snapshot.numberOfPlantsToDrop, baseline1.numberOfPlantsToDrop, baseline2.numberOfPlantsToDrop);
        }

        /// <summary>
        /// Sets the single bit that SerializeGenerated reads back, so it must run first with the
        /// same startOffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset)
        {
            // Exact integer compare. Snapshot 5 against baseline 5 gives 0, while snapshot 7
            // against baseline 5 gives 1.
            uint changed = snapshot.numberOfPlantsToDrop != baseline.numberOfPlantsToDrop ? 1u : 0;
            Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changed, offsetInBits:startOffset + 0, numBits:1);
        }

        /// <summary>
        /// Writes the count only when the stored mask bit is 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Reads back the bit set by CalculateChangeMaskGenerated rather than comparing again.
            var changed = (Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, offsetInBits:startOffset + 0, numBits:1)) != 0;
            if (changed)
            {
                // Writes the difference from the baseline using the compression model. With 7
                // against baseline 5, a delta from 5 is sent, and the reader adds it back onto its
                // own 5.
                writer.WritePackedIntDelta(snapshot.numberOfPlantsToDrop, baseline.numberOfPlantsToDrop, compressionModel);
            }
        }

        /// <summary>
        /// Compares, writes and sets the mask in one pass, giving the same bytes and bit as
        /// Serialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Same test as CalculateChangeMaskGenerated, so this path and the two-step path agree
            // bit for bit.
            uint changed = snapshot.numberOfPlantsToDrop != baseline.numberOfPlantsToDrop ? 1u : 0;
            if (changed != 0)
            {
                // Skipped when the count equals the baseline, leaving no payload for this
                // component in the stream.
                writer.WritePackedIntDelta(snapshot.numberOfPlantsToDrop, baseline.numberOfPlantsToDrop, compressionModel);
            }
            // Stores the bit after writing. changeMaskData is separate from the stream, so the
            // order has no effect on the bytes written.
            Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changed, offsetInBits:startOffset + 0, numBits:1);
        }

        /// <summary>
        /// Receiving mirror of SerializeGenerated; the mask bit must already be in changeMaskData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The bit tells whether a packed delta follows in the stream for this component.
            var anyChanged = (Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, offsetInBits:startOffset + 0, numBits:1)) != 0;
            if (anyChanged)
            {
                // Decodes the delta against the baseline. With baseline 5 and a sent delta from 5
                // to 7, the snapshot gets 7.
                snapshot.numberOfPlantsToDrop = reader.ReadPackedIntDelta(baseline.numberOfPlantsToDrop, compressionModel);
            }
            else
            {
                // Nothing was sent, so the count is filled from the baseline, e.g. 5 stays 5,
                // rather than leaving stale buffer contents.
                snapshot.numberOfPlantsToDrop = baseline.numberOfPlantsToDrop;
            }
        }
        
        
        /// <summary>
        /// Per-type static flag shared by all PlantCDGhostComponentSerializer instances; it gates
        /// the one-time build in GetState.
        /// </summary>
        static bool                                                         s_StateInitialized;
        static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;
        /// <summary>
        /// Builds the PlantCD serializer description on first successful use and returns a copy of
        /// it.
        /// </summary>
        internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref Unity.Entities.SystemState state)
        {
            // Rebuilds on every call until SetupFunctionPointers has returned true once.
            if (!s_StateInitialized)
            {
                // Same shape as the other serializer's State, but with PlantCD's type and size,
                // this Snapshot's size and its own VariantHash.
                s_State = new Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = Unity.Entities.ComponentType.ReadWrite<PlantCD>(),
                    ComponentSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<PlantCD>(),
                    SnapshotSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = Unity.NetCode.GhostPrefabType.All,
                    SendMask = Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = Unity.NetCode.SendToOwnerType.All,
                    VariantHash = 11263914152451907580,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // A zero-sized PlantCD type is forced to a ComponentSize of 0 instead of the value
                // SizeOf returned.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The success flag comes from SetupFunctionPointers, which receives s_State by ref
                // to fill in the function pointers.
                s_StateInitialized = Unity.NetCode.ComponentSerializationHelper<PlantCD, Snapshot, PlantCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // Returned by value, so caller edits don't reach the cached s_State.
            return s_State;
        }
        
        /// <summary>
        /// Casts the pointers and restores the count from snapshotBefore only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState deserializerState, [Unity.Burst.NoAlias] System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshotBefore, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<PlantCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        /// <summary>
        /// Two-step send for the count: mask first, then the packed delta if the bit is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Must come before SerializeGenerated, which only reads the bit stored here.
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Single-pass form of Serialize for PlantCD.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Sends the count against a value predicted from three earlier baselines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline0, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline1, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [Unity.Burst.NoAlias] System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Local copy of baseline0, so PredictDeltaGenerated can overwrite it without changing
            // the source buffer.
            var predictedBaseline = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // After this call predictedBaseline holds the predictor's count instead of
            // baseline0's.
            PredictDeltaGenerated(ref predictedBaseline, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The change bit is measured against the predicted count, so an accurate prediction
            // gives bit 0 and no payload.
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            // The delta is relative to the predicted count, and the receiver must decode against
            // that same predicted value.
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Typed entry for DeserializeGenerated; it fills the snapshot at the snapshot pointer from
        /// the stream or from the baseline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr changeMaskData, int startOffset, [Unity.Burst.NoAlias] System.IntPtr snapshot, [Unity.Burst.NoAlias][Unity.Collections.ReadOnly] System.IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Explicit interface members like this one forward to the public methods of the same name,
        /// so both call routes run the same code.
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

        /// <summary>
        /// The interface names the mask parameter changeMask; it is passed on as changeMaskData.
        /// </summary>
        void Unity.NetCode.IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
