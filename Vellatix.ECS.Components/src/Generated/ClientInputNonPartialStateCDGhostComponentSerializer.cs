/*
 * Replicates one boolean input flag, interactHeldDown, over Unity NetCode by storing it in a
 * one-field snapshot as 1 or 0 and sending it as a delta against a baseline. On the sending side,
 * CopyToSnapshot fills the snapshot. Serialize, SerializeCombined or
 * SerializeWithPredictedBaseline then set a single change-mask bit and write the value only when
 * that bit is set. On the receiving side, Deserialize reads the bit at the same offset and either
 * decodes the delta or copies the baseline, and CopyFromSnapshot turns the stored number back into
 * the bool. GetState builds and caches the static registration record.
 */
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using System;
using Unity.Burst;

namespace Vellatix.ECS.Components.Generated
{
    #region Component Serializer
    /// <summary>
    /// Manages the serialization and deserialization of ClientInputNonPartialStateCD component data for ghost replication in the Entity Component System (ECS) environment.
    /// </summary>
    [BurstCompile]
    public partial struct ClientInputNonPartialStateCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// One change-mask bit covers the only snapshot field. ChangeMaskSizeInBits reports this
        /// constant and GetState stores it in the State, so adding a field means raising it and
        /// giving that field its own bit offset.
        /// </summary>
        private const int ChangeMaskBits = 1;

        /// <summary>
        /// Guards the lazy setup in GetState. It becomes true only when SetupFunctionPointers
        /// reports success, so a failed setup is tried again on the next call.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Because this field is static, one registration record is shared by every instance of the
        /// struct and every caller of GetState.
        /// </summary>
        private static GhostComponentSerializer.State s_State;

        #region Snapshot
        /// <summary>
        /// Represents a snapshot of the ClientInputNonPartialStateCD component data for use in the ghost serialization and deserialization processes.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// The state of a button indicating whether it is currently pressed or not.
            /// </summary>
            public uint interactHeldDown;
        }
        #endregion

        #region IGhostSerializer implementation
        /// <inheritdoc/>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <inheritdoc/>
        public bool HasGhostFields => true;
        /// <inheritdoc/>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr component)
        {
            // TypeCast reinterprets the raw pointers as typed references, so the caller must pass
            // memory laid out as Snapshot and as ClientInputNonPartialStateCD. The typed method
            // does the actual copy.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<ClientInputNonPartialStateCD>(component));
        }
        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in ClientInputNonPartialStateCD component)
        {
            // The bool is widened to a uint so it can go through the packed uint delta writer:
            // true becomes 1 and false becomes 0.
            snapshot.interactHeldDown = component.interactHeldDown ? 1u : 0u;
        }
        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref ClientInputNonPartialStateCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read; snapshotAfter and both interpolation factors play no
            // part, so the flag switches at snapshot boundaries and is never blended. Any non-zero
            // stored value reads back as true.
            component.interactHeldDown = snapshotBefore.interactHeldDown != 0;
        }

        /// <summary>
        /// Puts the backed-up field back into the component as it was; with a single field there is
        /// nothing else to restore.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref ClientInputNonPartialStateCD component, in ClientInputNonPartialStateCD backup)
        {
            component.interactHeldDown = backup.interactHeldDown;
        }
        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Overwrites the field of the caller's copy of baseline0 with the value the predictor
            // extrapolates from the two older baselines. The values go through int and back to
            // uint, so afterwards the field holds the predicted value, not the one baseline0 had.
            snapshot.interactHeldDown = (uint)predictor.PredictInt((int)snapshot.interactHeldDown, (int)baseline1.interactHeldDown, (int)baseline2.interactHeldDown);
        }
        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset)
        {
            // The bit is 1 only when the value differs from the baseline. For example, snapshot 1
            // against baseline 0 gives 1, while 0 against 0 gives 0 and the field is then not
            // written at all.
            uint changeMask = (snapshot.interactHeldDown != baseline.interactHeldDown) ? 1u : 0;
            // Stores the bit at startOffset, this component's position in the shared mask buffer;
            // SerializeGenerated later reads it from the same position.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }
        // 'Serialize' api normally analyses the entire change mask for the serialized component.
        // recomputing the change mask every time because there isn't any information shared about which fields were caculated as changed.
        // splitting this functionality into two separate methods,
        // so that 'SerializeGenerated' can operate without recalculating the change mask.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit stored by CalculateChangeMaskGenerated, so that method must run
            // first with the same changeMaskData and startOffset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            if (changeMask != 0)
            {
                // Writes the value packed as a delta from the baseline. When the bit is 0 nothing
                // is written, and the reader must fall back to its own baseline.
                writer.WritePackedUIntDelta(snapshot.interactHeldDown, baseline.interactHeldDown, compressionModel);
            }
        }
        /// <summary>
        /// Compares, writes and records the mask bit in one pass, instead of the two calls made by
        /// Serialize. The bits written to the stream are the same as on the two-step path for the
        /// same snapshot and baseline; the mask bit is stored after the write.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = (snapshot.interactHeldDown != baseline.interactHeldDown) ? 1u : 0;
            if (changeMask != 0)
            {
                writer.WritePackedUIntDelta(snapshot.interactHeldDown, baseline.interactHeldDown, compressionModel);
            }
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, 1);
        }
        /// <summary>
        /// Mirrors SerializeGenerated: the reader consumes a packed delta only when the mask bit is
        /// set. This keeps it in step with the writer, which writes nothing for an unchanged field.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, 1);
            if (changeMask != 0)
            {
                // Decodes the delta relative to the same baseline the writer used. If the
                // baselines differed, the decoded value would be wrong and no error would be
                // raised here.
                snapshot.interactHeldDown = reader.ReadPackedUIntDelta(baseline.interactHeldDown, compressionModel);
            }
            else
            {
                // For an unchanged field the value is taken from the baseline. For example,
                // baseline 1 with bit 0 gives 1 without reading anything from the stream.
                snapshot.interactHeldDown = baseline.interactHeldDown;
            }
        }
        /// <summary>
        /// On the first call, builds the State that describes this serializer's sizes, mask width
        /// and send rules, then hands it to the helper. Later calls return the cached record.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new()
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<ClientInputNonPartialStateCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<ClientInputNonPartialStateCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 3668100732541086090,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };
                // An empty struct still reports a size of at least 1 from SizeOf, so for a
                // zero-sized component type the size is forced to 0.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The flag is taken from the helper's result, so only a successful setup ends the
                // lazy initialisation. The helper receives s_State by reference and can update it
                // before it is cached.
                s_StateInitialized = ComponentSerializationHelper<ClientInputNonPartialStateCD, Snapshot, ClientInputNonPartialStateCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] System.IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] System.IntPtr snapshotBefore, [NoAlias][ReadOnly] System.IntPtr snapshotAfter)
        {
            // Casts the raw pointers and forwards them. snapshotAfter is cast as well, but the
            // typed method uses only snapshotBefore.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<ClientInputNonPartialStateCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask is computed first because SerializeGenerated reads the bit from
            // changeMaskData instead of comparing the snapshots again.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Forwards to the single-pass path, which compares, writes and stores the mask bit
            // together.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline0, [NoAlias][ReadOnly] System.IntPtr baseline1, [NoAlias][ReadOnly] System.IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] System.IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // var makes a local copy of baseline0, so the prediction below changes only this copy
            // and never the stored baseline.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The change is measured against the predicted value, so an exact prediction leaves
            // the bit at 0 and nothing is written for the field.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] System.IntPtr changeMaskData, int startOffset, [NoAlias] System.IntPtr snapshot, [NoAlias][ReadOnly] System.IntPtr baseline)
        {
            // Casts the raw pointers and forwards them; the decoded value is written into the
            // snapshot memory the caller passed in.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// These explicit interface members forward to the public methods, so calls through
        /// IGhostSerializer run the same code as direct calls.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) => CopyToSnapshot(in serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel) => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        #endregion
    }
    #endregion
}
