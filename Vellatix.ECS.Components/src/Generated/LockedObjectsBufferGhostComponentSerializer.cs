/*
 * Replicates the boolean Value of Vellatix.ECS.Components.LockedObjectsBuffer for Unity NetCode
 * ghosts by packing it into a one-field snapshot and sending it as a delta against a baseline. On
 * the sending side, CopyToSnapshot turns the component into a Snapshot. Serialize,
 * SerializeCombined or SerializeWithPredictedBaseline then compute a one-bit change mask and write
 * the value only when that bit is set. On the receiving side, Deserialize reads the same bit to
 * choose between stream data and the baseline, and CopyFromSnapshot turns the Snapshot back into
 * the bool. GetState builds the registration state once and caches it in static fields shared by
 * every caller.
 */
namespace Vellatix.ECS.Components.Generated
{
    using System;
    using Unity.Burst;
    using Unity.Entities;
    using Unity.Mathematics;
    using Unity.NetCode;
    using Unity.NetCode.LowLevel.Unsafe;
    using Unity.Collections;
    using Unity.Collections.LowLevel.Unsafe;
    
    /// <summary>
    /// Helper serializer for Vellatix.ECS.Components.LockedObjectsBuffer
    /// </summary>
    [BurstCompile]
    public partial struct LockedObjectsBufferGhostComponentSerializer: IGhostSerializer
    {
        /// <summary>
        /// Wire and history form of the component. The bool is held as a uint so the packed integer
        /// delta writers and the integer predictor can work on it.
        /// </summary>
        public struct Snapshot
        {
            public uint Value;
        }
        
        /// <summary>
        /// One change-mask bit because the snapshot has a single field. Bit 0 (at startOffset + 0)
        /// belongs to Value, and every method that reads or writes the mask uses width 1.
        /// </summary>
        private const int ChangeMaskBits = 1;
        /// <summary>
        /// Static, so the cache is shared by all instances in the process. It only becomes true
        /// when SetupFunctionPointers reports success, so a failed setup is retried on the next
        /// GetState call.
        /// </summary>
        private static bool s_StateInitialized = false;
        private static GhostComponentSerializer.State s_State;
        
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Size of the single uint field; it must agree with SnapshotSize set in GetState.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr component)
        {
            // Reinterprets the raw pointers at offset 0 as the typed structs, so the caller must
            // pass buffers at least as large as Snapshot and the component.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Vellatix.ECS.Components.LockedObjectsBuffer>(component, 0));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in Vellatix.ECS.Components.LockedObjectsBuffer component)
        {
            // CopyToSnapshot only stores 0 or 1: true becomes 1 and false becomes 0.
            snapshot.Value = (uint)((component.Value) ? 1 : 0);
        }
        
        /// <summary>
        /// Only snapshotBefore is read. snapshotAfter and both interpolation factors are ignored,
        /// so an interpolated client switches the flag at once rather than blending. Any nonzero
        /// value, including a predicted one, reads back as true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref Vellatix.ECS.Components.LockedObjectsBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.Value = snapshotBefore.Value != 0;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref Vellatix.ECS.Components.LockedObjectsBuffer component, in Vellatix.ECS.Components.LockedObjectsBuffer backup)
        {
            // Restores a predicted component from its backup copy by plain assignment, with no
            // snapshot conversion.
            component.Value = backup.Value;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Replaces the value with the predictor's guess from the two older baselines. Values
            // are cast to int for PredictInt and back to uint, so the guess can fall outside 0 and
            // 1. It serves only as a delta base, and Deserialize recovers the value only when it
            // is handed that same predicted baseline.
            snapshot.Value = (uint)predictor.PredictInt((int)snapshot.Value, (int)baseline1.Value, (int)baseline2.Value);
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Sets bit 0 when the value differs from the baseline. For example, snapshot 1 against
            // baseline 0 gives mask 1, while 1 against 1 gives 0 and nothing is sent for this
            // field.
            uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0u;
            
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads the bit back from changeMaskData, so CalculateChangeMaskGenerated must already
            // have written it at the same startOffset. With the bit set, the value goes out as a
            // packed delta from the baseline; otherwise no bits are written.
            var changeMask = (GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1));
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Compares against the baseline locally, writes the delta, and only then stores the
            // mask bit. Unlike SerializeGenerated, it does not depend on the earlier contents of
            // changeMaskData.
            uint changeMask = (snapshot.Value != baseline.Value) ? 1u : 0u;
            
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.Value, baseline.Value, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Mirror of SerializeGenerated: the receiver needs the same change-mask bit and
            // baseline the sender used. With the bit set, it reads a delta against the baseline;
            // for example, baseline 0 plus the delta for 1 restores 1. With the bit clear, it
            // copies the baseline, because nothing was written for this field.
            var changeMask = (GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1));
            if ((changeMask & (1 << 0)) != 0)
                snapshot.Value = reader.ReadPackedUIntDelta(baseline.Value, compressionModel);
            else
                snapshot.Value = baseline.Value;
        }
        
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // Fills the registration once. PrefabType covers server, client and interpolated
                // client. SendMask sends to both interpolated and predicted clients, and
                // SendToOwner All includes the owning connection.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854ul,
                    ComponentType = ComponentType.ReadWrite<Vellatix.ECS.Components.LockedObjectsBuffer>(),
                    ComponentSize = UnsafeUtility.SizeOf<Vellatix.ECS.Components.LockedObjectsBuffer>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.Server | GhostPrefabType.Client | GhostPrefabType.InterpolatedClient,
                    SendMask = GhostSendType.OnlyInterpolatedClients | GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 7798214124692206036ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A type that carries no data is registered with size 0, overriding the SizeOf
                // result.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Registers this serializer's function pointers through the buffer helper, typed
                // by component, Snapshot and this struct. Its bool result becomes the cache flag.
                s_StateInitialized = BufferSerializationHelper<Vellatix.ECS.Components.LockedObjectsBuffer, Snapshot, Vellatix.ECS.Components.Generated.LockedObjectsBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            
            // Returned by value even when setup failed; in that case the next call rebuilds the
            // state.
            return s_State;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly] [NoAlias] IntPtr snapshotBefore, [ReadOnly] [NoAlias] IntPtr snapshotAfter)
        {
            // Both snapshotBefore and snapshotAfter are cast, although only the first is read.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<Vellatix.ECS.Components.LockedObjectsBuffer>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Order matters: the mask bit must be written here before SerializeGenerated reads it
            // back.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly] [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline0, [ReadOnly] [NoAlias] IntPtr baseline1, [ReadOnly] [NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref returned by TypeCast to a var copies baseline0. The prediction
            // below therefore changes only this local and leaves the caller's baseline0 memory
            // untouched.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // Change detection and the delta both use the predicted value, so a correct prediction
            // clears the bit and sends no payload.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly] [NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly] [NoAlias] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The explicit interface members forward to the public methods, so calls through
        /// IGhostSerializer take the same path as direct calls.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
            => CopyToSnapshot(in serializerState, snapshot, component);

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
            => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
