/*
 * Moves the single soulId field of each CollectedSoulsBuffer element between ECS memory and Unity
 * NetCode ghost snapshots. On the sending side, CopyToSnapshot fills a Snapshot from the
 * component. Then Serialize, SerializeCombined or SerializeWithPredictedBaseline compares it with
 * a baseline, records one change-mask bit and writes a packed delta only when that bit is set. On
 * the receiving side, Deserialize reads the bit at the same mask offset and either reads the delta
 * or copies the baseline, and CopyFromSnapshot writes the value back into the component. GetState
 * builds one static descriptor and registers these methods through BufferSerializationHelper.
 */
using System;

namespace Vellatix.ECS.Components.Generated {
    [Unity.Burst.BurstCompile]
    public partial struct CollectedSoulsBufferGhostComponentSerializer : Unity.NetCode.IGhostSerializer
    {
        /// <summary>
        /// One bit per field, and soulId is the only field. The same constant is reported by
        /// ChangeMaskSizeInBits, stored in the descriptor and passed as the width to every
        /// CopyToChangeMask and CopyFromChangeMask call, so adding a field means raising it and
        /// giving the new field its own bit.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Static, so it is shared by every instance of this struct; it becomes true only when
        /// SetupFunctionPointers reports success.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Descriptor cached by GetState and returned by value on each call.
        /// </summary>
        private static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;

        /// <summary>
        /// Wire-side layout of one element: soulId is held as a plain int so it can go through the
        /// int delta, prediction and packed-write calls below; its size feeds both SizeInSnapshot
        /// and the descriptor's SnapshotSize.
        /// </summary>
        public struct Snapshot
        {
            public int soulId;
        }
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Must match the bytes the caller reserves per element for snapshot, baseline and backup
        /// pointers, since each is reinterpreted as a Snapshot at offset 0.
        /// </summary>
        public int SizeInSnapshot => Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, [Unity.Burst.NoAlias] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr component)
        {
            // TypeCast at offset 0 reinterprets the raw pointers, so snapshot must point at a
            // Snapshot and component at a CollectedSoulsBuffer element; nothing here checks
            // either.
            CopyToSnapshotGenerated(serializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<CollectedSoulsBuffer>(component, 0));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in Unity.NetCode.GhostSerializerState serializerState, ref Snapshot snapshot, in CollectedSoulsBuffer component)
        {
            // Explicit conversion to int; CopyFromSnapshotGenerated applies the reverse cast to
            // SoulID, so a value survives the round trip only if it fits in an int.
            snapshot.soulId = (int)component.soulId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in Unity.NetCode.GhostDeserializerState deserializerState, ref CollectedSoulsBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read; both interpolation factors and snapshotAfter are
            // ignored, so the value steps rather than blends. Example: before 3, after 7, factor
            // 0.5 gives 3.
            component.soulId = (SoulID)snapshotBefore.soulId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref CollectedSoulsBuffer component, in CollectedSoulsBuffer backup)
        {
            // Copies the single field from the backup element, undoing any change made to the
            // component since that backup.
            component.soulId = backup.soulId;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor)
        {
            // Overwrites the passed snapshot with the predictor's int estimate from two older
            // baselines. SerializeWithPredictedBaseline passes a local copy, so the stored
            // baseline0 is left unchanged.
            snapshot.soulId = predictor.PredictInt(snapshot.soulId, baseline1.soulId, baseline2.soulId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Bit 0 is set only when the value differs from the baseline. Example: snapshot 12 and
            // baseline 12 give mask 0, so SerializeGenerated writes nothing; snapshot 12 and
            // baseline 9 give 1.
            uint changeMask = (snapshot.soulId != baseline.soulId) ? 1u : 0;
            Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Reads back the bit stored by CalculateChangeMaskGenerated at the same startOffset,
            // which is why Serialize and SerializeWithPredictedBaseline call that method first;
            // skipping it would leave this reading stale mask data.
            uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // When the bit is set, only the difference from the baseline is written, packed with
            // compressionModel. DeserializeGenerated must read it with the same baseline and
            // model.
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.soulId, baseline.soulId, compressionModel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Same comparison as CalculateChangeMaskGenerated, but here the bit is used directly
            // to write the value and is stored into changeMaskData afterwards, all in one pass.
            uint changeMask = (snapshot.soulId != baseline.soulId) ? 1u : 0;
            if ((changeMask & (1u << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.soulId, baseline.soulId, compressionModel);
            Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Uses the same mask width and offset the sender used; the bit decides whether the
            // stream holds a delta for this field.
            uint changeMask = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // When the bit is clear, no stream bits are consumed and the baseline value is carried
            // forward. Example: baseline 5 with the bit clear gives 5; baseline 5 with a read
            // delta of +2 gives 7.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.soulId = reader.ReadPackedIntDelta(baseline.soulId, compressionModel);
            else
                snapshot.soulId = baseline.soulId;
        }

        internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref Unity.Entities.SystemState state)
        {
            // If SetupFunctionPointers returns false, the flag stays false and the next call
            // rebuilds the descriptor from scratch.
            if (!s_StateInitialized)
            {
                // Sizes are taken from the real types, so they follow any change to
                // CollectedSoulsBuffer or Snapshot. PrefabType covers both client and server
                // prefabs, and SendMask and SendToOwner send to every client, including the owner.
                s_State = new Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = Unity.Entities.ComponentType.ReadWrite<CollectedSoulsBuffer>(),
                    ComponentSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<CollectedSoulsBuffer>(),
                    SnapshotSize = Unity.Collections.LowLevel.Unsafe.UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = Unity.NetCode.GhostPrefabType.Client|Unity.NetCode.GhostPrefabType.Server,
                    SendMask = Unity.NetCode.GhostSendType.AllClients,
                    SendToOwner = Unity.NetCode.SendToOwnerType.All,
                    VariantHash = 14350229661943542702,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // A component with no data reports size 0, whatever SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Hands this struct's methods to BufferSerializationHelper through the descriptor;
                // its return value becomes the initialized flag.
                s_StateInitialized = Unity.NetCode.BufferSerializationHelper<CollectedSoulsBuffer, Snapshot, CollectedSoulsBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState deserializerState, [Unity.Burst.NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshotBefore, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshotAfter)
        {
            // Both snapshot pointers are cast, but only snapshotBefore affects the result.
            CopyFromSnapshotGenerated(deserializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<CollectedSoulsBuffer>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Fills the change mask first, because SerializeGenerated then reads it back from
            // changeMaskData.
            CalculateChangeMaskGenerated(Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // No separate mask pass is needed, since SerializeCombinedGenerated computes, writes
            // and stores the mask itself.
            SerializeCombinedGenerated(Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline0, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline1, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [Unity.Burst.NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // var takes a copy of the Snapshot that TypeCast refers to, so the prediction below
            // edits a local value and not the memory behind baseline0.
            var predictedBaseline = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            // The predicted value is used as the baseline, so a good prediction from baseline1 and
            // baseline2 shrinks the delta or clears the bit. The reader must build the same
            // prediction to decode it.
            PredictDeltaGenerated(ref predictedBaseline, Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // The mask is computed against the predicted baseline, not against baseline0, and
            // SerializeGenerated then uses that same predicted value.
            CalculateChangeMaskGenerated(Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr changeMaskData, int startOffset, [Unity.Burst.NoAlias] IntPtr snapshot, [Unity.Burst.NoAlias, Unity.Collections.ReadOnly] IntPtr baseline)
        {
            // Writes the decoded element into the memory behind snapshot; baseline is only read.
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// Interface entry points forward unchanged to the public methods, which carry the Burst
        /// aliasing attributes on their parameters.
        /// </summary>
        void Unity.NetCode.IGhostSerializer.CopyToSnapshot(in Unity.NetCode.GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
        {
            CopyToSnapshot(serializerState, snapshot, component);
        }
        void Unity.NetCode.IGhostSerializer.CopyFromSnapshot(in Unity.NetCode.GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, System.IntPtr snapshotBefore, System.IntPtr snapshotAfter)
        {
            CopyFromSnapshot(serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void Unity.NetCode.IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void Unity.NetCode.IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void Unity.NetCode.IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void Unity.NetCode.IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
        {
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
