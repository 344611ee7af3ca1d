/*
 * Replicates a DestroyTimerCD component's timer over the network by mirroring its start tick,
 * target tick count and stop tick in a three-field snapshot. On the sending side the component is
 * copied into a Snapshot and compared field by field against a baseline, or a predicted baseline,
 * to build a three-bit change mask. Only the fields whose bit is set are then written as packed
 * deltas. Reading reverses this and takes unchanged fields from the baseline. The change-mask
 * buffer passed in by pointer links mask calculation, writing and reading, so every method must
 * use the same bit positions and field order. GetState builds the registration data once and
 * caches it in static fields.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct DestroyTimerCDGhostComponentSerializer: IGhostSerializer
    {
        // Snapshot data for the ghost snapshot
        public struct Snapshot
        {
            /// <summary>
            /// Raw tick value taken from NetworkTick.SerializedData, so the snapshot stays a plain
            /// block of uints that can be delta-compressed; this field owns change-mask bit 0.
            /// </summary>
            public uint timer_startTick;
            /// <summary>
            /// Target tick count stored as is; owns change-mask bit 1.
            /// </summary>
            public uint timer_targetTicks;
            /// <summary>
            /// Raw stop tick, owning bit 2; the field order here is the order in which values are
            /// written to and read from the stream.
            /// </summary>
            public uint timer_stopTick;
        }
        /// <summary>
        /// One bit per snapshot field: bit 0 is the start tick, bit 1 the target ticks and bit 2
        /// the stop tick.
        /// </summary>
        private const int ChangeMaskBits = 3;

        /// <summary>
        /// Becomes true only when SetupFunctionPointers reports success; until then every GetState
        /// call rebuilds s_State.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <summary>
        /// True tells the caller that this component has snapshot data to copy, compare and send.
        /// </summary>
        public bool HasGhostFields => true; 
        /// <summary>
        /// Snapshot holds three uints, so this is 12 bytes.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        
        

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr component)
        {
            // Reinterprets the raw pointers as a Snapshot and a DestroyTimerCD with no checks, so
            // the caller must pass memory of exactly those layouts.
            CopyToSnapshotGenerated(
                in serializerState,
                ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot),
                in GhostComponentSerializer.TypeCast<DestroyTimerCD>(component));
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in DestroyTimerCD component)
        {
            // SerializedData carries the tick's raw encoding, which CopyFromSnapshotGenerated
            // wraps back into a NetworkTick unchanged.
            snapshot.timer_startTick = component.timer.startTick.SerializedData;
            snapshot.timer_targetTicks = component.timer.targetTicks;
            snapshot.timer_stopTick = component.timer.stopTick.SerializedData;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref DestroyTimerCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read and both interpolation factors are ignored, so the timer
            // takes each received value directly and never blends between two snapshots.
            component.timer.startTick = new NetworkTick{SerializedData = snapshotBefore.timer_startTick};
            component.timer.targetTicks = snapshotBefore.timer_targetTicks;
            component.timer.stopTick = new NetworkTick{SerializedData = snapshotBefore.timer_stopTick};
        }
        /// <summary>
        /// Copies all three timer fields back from a saved copy of the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref DestroyTimerCD component, in DestroyTimerCD backup)
        {
            component.timer.startTick = backup.timer.startTick;
            component.timer.targetTicks = backup.timer.targetTicks;
            component.timer.stopTick = backup.timer.stopTick;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Each field goes through the int-based predictor. Under C#'s default unchecked
            // conversion, the uint-to-int cast and the cast back keep the same 32 bits, so a tick
            // above int.MaxValue is a negative int during prediction and returns to its original
            // value.
            snapshot.timer_startTick = (uint)predictor.PredictInt((int)snapshot.timer_startTick, (int)baseline1.timer_startTick, (int)baseline2.timer_startTick);
            snapshot.timer_targetTicks = (uint)predictor.PredictInt((int)snapshot.timer_targetTicks, (int)baseline1.timer_targetTicks, (int)baseline2.timer_targetTicks);
            snapshot.timer_stopTick = (uint)predictor.PredictInt((int)snapshot.timer_stopTick, (int)baseline1.timer_stopTick, (int)baseline2.timer_stopTick);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Example: if only the stop tick differs from the baseline, the mask is 0b100 = 4, and
            // only that field is written afterwards.
            uint changeMask = (snapshot.timer_startTick != baseline.timer_startTick) ? 1u : 0;
            changeMask |= (snapshot.timer_targetTicks != baseline.timer_targetTicks) ? (1u<<1) : 0;
            changeMask |= (snapshot.timer_stopTick != baseline.timer_stopTick) ? (1u<<2) : 0;
            // Stores the mask startOffset bits into the shared buffer, where SerializeGenerated
            // and DeserializeGenerated read it back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Relies on CalculateChangeMaskGenerated having already written the mask at this
            // offset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // A clear bit writes nothing, and a set bit writes the packed difference from the
            // baseline. Fields go out in bit order 0, 1, 2, and the reader must follow that order.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_startTick, baseline.timer_startTick, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_targetTicks, baseline.timer_targetTicks, compressionModel);
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_stopTick, baseline.timer_stopTick, compressionModel);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Builds the mask and writes each changed field in a single pass, then stores the
            // finished mask; for the same inputs the bytes match what Serialize writes.
            uint changeMask = (snapshot.timer_startTick != baseline.timer_startTick) ? 1u : 0;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_startTick, baseline.timer_startTick, compressionModel);
            changeMask |= (snapshot.timer_targetTicks != baseline.timer_targetTicks) ? (1u<<1) : 0;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_targetTicks, baseline.timer_targetTicks, compressionModel);
            changeMask |= (snapshot.timer_stopTick != baseline.timer_stopTick) ? (1u<<2) : 0;
            if ((changeMask & (1 << 2)) != 0)
                writer.WritePackedUIntDelta(snapshot.timer_stopTick, baseline.timer_stopTick, compressionModel);
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel  ,IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The mask must already be in changeMaskData before this runs, because it decides
            // which fields have data in the stream.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // A set bit reads a delta against the baseline, and a clear bit takes the baseline
            // value, so the result is always a complete snapshot.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.timer_startTick = reader.ReadPackedUIntDelta(baseline.timer_startTick, compressionModel);
            else
                snapshot.timer_startTick = baseline.timer_startTick;
            if ((changeMask & (1 << 1)) != 0)
                snapshot.timer_targetTicks = reader.ReadPackedUIntDelta(baseline.timer_targetTicks, compressionModel);
            else
                snapshot.timer_targetTicks = baseline.timer_targetTicks;
            if ((changeMask & (1 << 2)) != 0)
                snapshot.timer_stopTick = reader.ReadPackedUIntDelta(baseline.timer_stopTick, compressionModel);
            else
                snapshot.timer_stopTick = baseline.timer_stopTick;
        }
        
        /// <summary>
        /// Returns the cached registration for DestroyTimerCD, building it on the first call and
        /// again after any call where setup did not succeed.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // PrefabType All, SendMask AllClients and SendToOwner All leave the component
                // replicated for every prefab type and every client, with no filtering by owner.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770ul,
                    ComponentType = ComponentType.ReadWrite<DestroyTimerCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<DestroyTimerCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 15793146406437367124ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A zero-sized component has no data to copy, so its size is reported as 0 instead
                // of the measured size.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Registers these serializer methods through function pointers; the result decides
                // whether the cache counts as ready.
                s_StateInitialized = ComponentSerializationHelper<DestroyTimerCD, Snapshot, DestroyTimerCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        #region IGhostSerializer

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly][NoAlias] IntPtr snapshotBefore, [ReadOnly][NoAlias] IntPtr snapshotAfter)
        {
            // Casts the pointers and forwards; snapshotAfter is passed along but the receiving
            // method does not read it.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<DestroyTimerCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask is computed before writing because SerializeGenerated reads it back from
            // changeMaskData rather than recomputing it.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // No separate mask pass is needed here, because SerializeCombinedGenerated computes
            // and stores the mask itself.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline0, [ReadOnly][NoAlias] IntPtr baseline1, [ReadOnly][NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local struct, so the prediction below never alters the
            // caller's baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // Extrapolates each field from baseline0, baseline1 and baseline2; a field that
            // matches the prediction sets no mask bit and costs no delta.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly][NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline)
        {
            // Casts and forwards; snapshot is written and baseline is only read.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Each interface member forwards to the matching public method, so calls through
        /// IGhostSerializer and direct calls run the same code.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr component)
            => CopyToSnapshot(in serializerState, snapshot, component);


        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias] IntPtr snapshotBefore, [NoAlias] IntPtr snapshotAfter)
            => CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);

        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2,
            ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2,
                ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);

        #endregion
    }
}
