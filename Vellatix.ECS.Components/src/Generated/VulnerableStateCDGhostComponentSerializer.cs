/*
 * Sends the boolean isInVulnerableState of VulnerableStateCD from the server to clients, storing
 * it in the snapshot as an unsigned integer that is 1 for true and 0 for false. The sender copies
 * the component into the one-field Snapshot, sets one change-mask bit when the value differs from
 * a baseline, and writes a packed unsigned delta only then. The receiver uses that bit to either
 * decode the delta or reuse the baseline, and later turns the stored integer back into a bool.
 * GetState builds and caches the static descriptor and function pointers through which these
 * methods are reached.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Transforms;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct VulnerableStateCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Fixed-size record kept per entity in each snapshot buffer; its layout sets
        /// SizeInSnapshot and SnapshotSize, so a new field changes both and needs its own mask bit.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// The bool is held as a uint so it can go through the integer delta and prediction
            /// routines; CopyToSnapshotGenerated only ever stores 0 or 1 here.
            /// </summary>
            public uint isInVulnerableState;
        }
        /// <summary>
        /// One bit for the single field; every mask read and write below touches only bit
        /// startOffset + 0.
        /// </summary>
        private const int ChangeMaskBits = 1;

        /// <summary>
        /// Guards the one-time build in GetState; it stays false if function-pointer setup returns
        /// false, so the next call builds the descriptor again.
        /// </summary>
        private static bool s_StateInitialized = false;
        /// <summary>
        /// Cached descriptor returned by value on every GetState call once setup has succeeded.
        /// </summary>
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Four bytes here, since Snapshot holds a single uint.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        /// <summary>
        /// Reinterprets the raw snapshot and component pointers as typed references through
        /// TypeCast and forwards to the typed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr component) =>
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<VulnerableStateCD>(component));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in VulnerableStateCD component)
        {
            // Example: true is stored as 1u and false as 0u.
            snapshot.isInVulnerableState = component.isInVulnerableState ? 1u : 0u;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref VulnerableStateCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Any nonzero stored value reads back as true; the value is taken from snapshotBefore
            // only, so the flag flips at snapshot boundaries and the interpolation factors have no
            // effect.
            component.isInVulnerableState = (snapshotBefore.isInVulnerableState!=0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref VulnerableStateCD component, in VulnerableStateCD backup)
        {
            // Overwrites the live component's flag with the value from the saved backup copy.
            component.isInVulnerableState = backup.isInVulnerableState;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The uint values go through int for PredictInt and the result is cast back to uint;
            // the estimate replaces the copy of baseline0 and serves only as the reference for the
            // change bit and the delta.
            snapshot.isInVulnerableState = (uint)predictor.PredictInt((int)snapshot.isInVulnerableState, (int)baseline1.isInVulnerableState, (int)baseline2.isInVulnerableState);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Example: the flag is now true (1) and the baseline holds 0, so the bit is 1; both 1,
            // so the bit is 0.
            var changeMask = ((snapshot.isInVulnerableState == baseline.isInVulnerableState) ? 0 : 1);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, (uint)changeMask, startOffset + 0, 1);
        }

        /// <summary>
        /// Reads the bit back instead of comparing again, so CalculateChangeMaskGenerated must
        /// already have written it at the same offset; a clear bit means the flag writes nothing to
        /// the stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            var mask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((mask&1)!=0)
                writer.WritePackedUIntDelta(snapshot.isInVulnerableState, baseline.isInVulnerableState, compressionModel);
        }

        /// <summary>
        /// Does the comparison, stream write and mask store in one pass; the stream write and the
        /// stored bit come from the same local value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            var changeMask = ((snapshot.isInVulnerableState == baseline.isInVulnerableState) ? 0 : 1);
            if ((changeMask & 1) != 0)
                writer.WritePackedUIntDelta(snapshot.isInVulnerableState, baseline.isInVulnerableState, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, (uint)changeMask, startOffset + 0, 1);
        }

        /// <summary>
        /// Mirror of the writer: it needs the same change-mask bit and baseline the sender used, or
        /// the delta decodes wrongly and every later read from the stream is shifted.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(
            ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset,
            ref Snapshot snapshot, in Snapshot baseline)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            // Example: baseline 0 with the bit set reads back the sender's 1; with the bit clear
            // the snapshot keeps 0 and nothing is consumed from the reader.
            if ((changeMask & 1) != 0)
                snapshot.isInVulnerableState = reader.ReadPackedUIntDelta(baseline.isInVulnerableState, compressionModel);
            else
                snapshot.isInVulnerableState = baseline.isInVulnerableState;
        }
        /// <summary>
        /// Returns the descriptor for registering this serializer, building it only on the first
        /// call that finds no finished setup.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // Component and snapshot sizes come from the struct layouts, so they match what
                // TypeCast reinterprets in the methods above.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<VulnerableStateCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<VulnerableStateCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 15523860251389594884,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };

                // A component with no fields has nothing to copy, so its recorded size is forced
                // to zero whatever SizeOf reports.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Fills s_State with function pointers to this struct's methods; the flag takes
                // the helper's return value, so setup counts as done only when that call returns
                // true.
                s_StateInitialized = ComponentSerializationHelper<VulnerableStateCD, Snapshot, VulnerableStateCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        /// <summary>
        /// Public entry that casts the raw component and both snapshot pointers to typed references
        /// before the typed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] IntPtr snapshotBefore, [NoAlias][ReadOnly] IntPtr snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<VulnerableStateCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        /// <summary>
        /// Two-step path: the mask is computed into changeMaskData and then read back by
        /// SerializeGenerated, so the two calls must stay in this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Single-pass variant that compares, writes and stores the mask bit in one typed call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        /// <summary>
        /// Encodes against a predicted baseline instead of baseline0 directly, so when the flag
        /// matches the predictor's estimate the mask bit is 0 and nothing is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline0, [NoAlias][ReadOnly] IntPtr baseline1, [NoAlias][ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local so the prediction overwrites the copy, not the
            // caller's baseline buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The mask is compared with the predicted baseline, and SerializeGenerated then
            // encodes against that same local, keeping mask and delta consistent.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Casts the raw pointers to typed snapshot references and decodes into the snapshot at the
        /// given address.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        /// <summary>
        /// The explicit interface members from here on forward to the public overloads, so calls
        /// through IGhostSerializer reach the same code paths.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component) =>
            CopyToSnapshot(in serializerState, snapshot, component);

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState deserializerState, IntPtr component,
            float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter) =>
            CopyFromSnapshot(in deserializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        void IGhostSerializer.SerializeCombined(
            IntPtr snapshot,
            IntPtr baseline,
            IntPtr changeMaskData,
            int startOffset,
            ref DataStreamWriter writer,
            in StreamCompressionModel compressionModel) =>
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(
                IntPtr snapshot,
                IntPtr baseline0,
                IntPtr baseline1,
                IntPtr baseline2,
                ref GhostDeltaPredictor predictor,
                IntPtr changeMaskData,
                int startOffset,
                ref DataStreamWriter writer,
                in StreamCompressionModel compressionModel) =>
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);
        void IGhostSerializer.Serialize(
            IntPtr snapshot,
            IntPtr baseline,
            IntPtr changeMaskData,
            int startOffset,
            ref DataStreamWriter writer,
            in StreamCompressionModel compressionModel) =>
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Deserialize(
            ref DataStreamReader reader,
            in StreamCompressionModel compressionModel,
            IntPtr changeMask,
            int startOffset,
            IntPtr snapshot,
            IntPtr baseline
        ) => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
