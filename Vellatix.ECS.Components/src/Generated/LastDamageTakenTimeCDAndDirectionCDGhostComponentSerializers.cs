/*
 * Defines two Unity NetCode ghost serializers: one for a component holding a single network tick,
 * one for a component holding a three-float direction. On the send side, each copies its component
 * into a Snapshot struct and compares it with a baseline snapshot to set one change-mask bit at
 * startOffset. It then writes delta-packed values only when that bit is set. On the receive side,
 * the same bit decides whether each field is read as a delta or copied from the baseline. GetState
 * builds each serializer's GhostComponentSerializer.State once, caches it in static fields, and
 * hands it to ComponentSerializationHelper. Sender and receiver must use the same field order and
 * the same mask offset, or the stream is misread.
 */
using System;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

namespace Vellatix.ECS.Components.Generated
{
    // GHOST: Last Damage Taken Time CD
    [BurstCompile]
    public partial struct LastDamageTakenTimeCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Holds the tick in its raw uint form so it can be compared, predicted and delta-packed as
        /// a plain integer. SizeInSnapshot and the state's SnapshotSize both come from this
        /// struct's size, so adding a field here changes how much snapshot memory each ghost uses.
        /// </summary>
        public struct Snapshot
        {
            // LastDamageTakenTimeCD
            public uint lastDamageTick;
        }
        #region Serializer

        /// <summary>
        /// One bit covers the whole component. It is also reported through ChangeMaskSizeInBits and
        /// stored in the state, so every mask call below passes a width of 1 at startOffset + 0.
        /// </summary>
        private const int ChangeMaskBits = 1;

        /// <summary>
        /// Stays false until SetupFunctionPointers reports success, so GetState keeps rebuilding
        /// s_State on each call until then.
        /// </summary>
        private static bool s_StateInitialized;
        /// <summary>
        /// Static, so it is shared by every caller of GetState for this serializer type and is
        /// built at most once after a successful setup.
        /// </summary>
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <summary>
        /// Equals the Snapshot struct's size, which here is a single uint, so 4 bytes.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        public bool HasGhostFields => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr component)
        {
            // The raw pointers are reinterpreted in place as Snapshot and LastDamageTakenTimeCD.
            // The caller must supply memory at least the size of each struct.
            CopyToSnapshotGenerated(serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<LastDamageTakenTimeCD>(component));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, [ReadOnly] in LastDamageTakenTimeCD component)
        {
            // Stores the tick's SerializedData so that the uint round-trips exactly.
            // CopyFromSnapshotGenerated rebuilds the NetworkTick from this same raw value.
            snapshot.lastDamageTick = component.lastDamageTick.SerializedData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref LastDamageTakenTimeCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly] in Snapshot snapshotBefore, [ReadOnly] in Snapshot snapshotAfter)
        {

            // Only snapshotBefore is used; the interpolation factors and snapshotAfter are
            // ignored. The received tick therefore jumps to the earlier snapshot's value instead
            // of being blended.
            component.lastDamageTick = new NetworkTick{SerializedData = snapshotBefore.lastDamageTick};
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref LastDamageTakenTimeCD component, in LastDamageTakenTimeCD backup)
        {
            // Copies the tick back from the backup with no conversion, since both sides are the
            // component type.
            component.lastDamageTick = backup.lastDamageTick;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, [ReadOnly] in Snapshot baseline1, [ReadOnly] in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The fields are cast to int because the predictor works on ints, and the result is
            // cast back to uint. The bit pattern is preserved by the casts. The result overwrites
            // the copy of baseline0 passed in by reference, and that predicted value becomes the
            // baseline for the delta.
            snapshot.lastDamageTick = (uint) predictor.PredictInt((int)snapshot.lastDamageTick, (int)baseline1.lastDamageTick, (int)baseline2.lastDamageTick);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in LastDamageTakenTimeCDGhostComponentSerializer.Snapshot snapshot, in LastDamageTakenTimeCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Exact equality only: an identical tick gives 0 and nothing is sent. Any difference,
            // for example 1200 versus 1199, gives 1.
            uint changeMask = (snapshot.lastDamageTick == baseline.lastDamageTick) ? 0u : 1u;
            // Writes the one-bit result into changeMaskData at bit startOffset. For example, with
            // startOffset 5 only bit 5 of the shared mask buffer is touched.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in LastDamageTakenTimeCDGhostComponentSerializer.Snapshot snapshot, in LastDamageTakenTimeCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit that CalculateChangeMaskGenerated just stored. If that call had
            // not run first, this would act on whatever stale bit was in the buffer.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            // When the bit is clear nothing is written for this field. The reader then relies on
            // the same bit to copy the baseline, so writer and reader stay aligned in the stream.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.lastDamageTick, baseline.lastDamageTick, compressionModel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in LastDamageTakenTimeCDGhostComponentSerializer.Snapshot snapshot, in LastDamageTakenTimeCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // This path computes the mask locally instead of reading it from the buffer, so it
            // does not depend on an earlier CalculateChangeMaskGenerated call.
            uint changeMask = (snapshot.lastDamageTick == baseline.lastDamageTick) ? 0u : 1u;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedUIntDelta(snapshot.lastDamageTick, baseline.lastDamageTick, compressionModel);
            // The mask is stored after the value is written. Deserialize later needs this bit at
            // the same startOffset to know whether a delta follows in the stream.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The receiving side's mask bits must already be filled in by the caller at the same
            // startOffset the sender used.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            // With the bit set, the value is decoded as a delta against baseline.lastDamageTick.
            // With the bit clear, nothing is consumed from the reader and the baseline value is
            // reused unchanged.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.lastDamageTick = reader.ReadPackedUIntDelta(baseline.lastDamageTick, compressionModel);
            else
                snapshot.lastDamageTick = baseline.lastDamageTick;
        }
        #endregion

        /// <summary>
        /// Builds this serializer's state on first use and returns a copy of the cached struct
        /// afterwards. The SystemState is only needed for function-pointer setup.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 16573961985553786854,
                    ComponentType = ComponentType.ReadWrite<LastDamageTakenTimeCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<LastDamageTakenTimeCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 7949055829496435388,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };

                // Zero-sized component types report a ComponentSize of 0 here, replacing the
                // UnsafeUtility size set just above.
                if (s_State.ComponentType.IsZeroSized)
                {
                    s_State.ComponentSize = 0;
                }

                // The initialized flag takes the setup result, so a false return leaves s_State to
                // be rebuilt on the next GetState call instead of being cached.
                s_StateInitialized = ComponentSerializationHelper<LastDamageTakenTimeCD
                    , Snapshot, LastDamageTakenTimeCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // Returned by value, so changes a caller makes to the returned State do not reach the
            // cached s_State.
            return s_State;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly][NoAlias] IntPtr snapshotBefore, [ReadOnly][NoAlias] IntPtr snapshotAfter)
        {
            // Casts both snapshot pointers even though only snapshotBefore is read inside.
            CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<LastDamageTakenTimeCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Must run before SerializeGenerated, because that method reads its bit back from
            // changeMaskData instead of recomputing it.
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Single pass: compares, writes, then records the mask.
            SerializeCombinedGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline0, [ReadOnly][NoAlias] IntPtr baseline1, [ReadOnly][NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Takes a local copy of baseline0, so the prediction below changes only this copy and
            // never the baseline memory.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // Overwrites the copy's tick with a value predicted from baseline0, baseline1 and
            // baseline2. The mask and delta are then taken against this prediction, so a
            // well-predicted tick costs no bits.
            PredictDeltaGenerated(ref predictedBaseline, GhostComponentSerializer.TypeCast<Snapshot>(baseline1), GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // Compares against the predicted baseline rather than baseline0. The receiver must
            // rebuild the same prediction to decode the delta.
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly][NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline)
        {
            // Fills the snapshot at the given pointer in place; the baseline is only read.
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// The interface members below all forward to the public methods of the same name.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
            => CopyToSnapshot(serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState deserializerState,
            IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
            => CopyFromSnapshot(deserializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor,
            IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
    }

    // GHOST: Direction CD
    [BurstCompile]
    public partial struct DirectionCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Holds the three float components of the direction as separate fields, in x, y, z order.
        /// Serialization writes and reads them in that same order.
        /// </summary>
        public struct Snapshot
        {
            // DirectionCD
            public float direction_x;
            public float direction_y;
            public float direction_z;
        }
        #region Serializer

        /// <summary>
        /// A single bit covers all three direction fields, so a change in any one axis sends all
        /// three.
        /// </summary>
        private const int ChangeMaskBits = 1;

        /// <summary>
        /// Same caching rule as the other serializer: this stays false until setup succeeds, and
        /// the static state is shared by every caller.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        public bool HasGhostFields => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr component)
        {
            // Reinterprets the raw pointers as Snapshot and DirectionCD in place.
            CopyToSnapshotGenerated(serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<DirectionCD>(component));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, [ReadOnly] in DirectionCD component)
        {
            // Splits the float3 into three separate floats so each can be compared and packed on
            // its own.
            snapshot.direction_x = component.direction.x;
            snapshot.direction_y = component.direction.y;
            snapshot.direction_z = component.direction.z;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref DirectionCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly] in Snapshot snapshotBefore, [ReadOnly] in Snapshot snapshotAfter)
        {

            {
                // Rebuilds the float3 from snapshotBefore only. The interpolation factors and
                // snapshotAfter are not used, so the received direction snaps to each new value.
                component.direction = new Unity.Mathematics.float3(snapshotBefore.direction_x, snapshotBefore.direction_y, snapshotBefore.direction_z);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref DirectionCD component, in DirectionCD backup)
        {
            // Restores each axis from the backup with no conversion.
            component.direction.x = backup.direction.x;
            component.direction.y = backup.direction.y;
            component.direction.z = backup.direction.z;
        }

        /// <summary>
        /// Has no body, so in SerializeWithPredictedBaseline the predicted baseline stays an exact
        /// copy of baseline0. baseline1, baseline2 and the predictor have no effect on the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, [ReadOnly] in Snapshot baseline1, [ReadOnly] in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in DirectionCDGhostComponentSerializer.Snapshot snapshot, in DirectionCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Each axis comparison yields 0 or 1, and the results are ORed into the same bit. For
            // example, x equal, y changed from 0 to 1, and z equal gives a mask of 1. Float
            // equality treats a NaN value as always changed, and treats -0 and 0 as equal.
            uint changeMask = (snapshot.direction_x == baseline.direction_x) ? 0u : 1u;
            changeMask |= (snapshot.direction_y == baseline.direction_y) ? 0u : 1u;
            changeMask |= (snapshot.direction_z == baseline.direction_z) ? 0u : 1u;
            // Stores the one combined bit at startOffset, the same position DeserializeGenerated
            // reads.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in DirectionCDGhostComponentSerializer.Snapshot snapshot, in DirectionCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the bit set by CalculateChangeMaskGenerated; each of the three writes
            // below tests this same bit 0.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.direction_x, baseline.direction_x, compressionModel);
            // Because all three axes share bit 0, y is written whenever x is. An unchanged axis
            // still gets a delta written, for example x going from 0.5 to 0.5.
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.direction_y, baseline.direction_y, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.direction_z, baseline.direction_z, compressionModel);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in DirectionCDGhostComponentSerializer.Snapshot snapshot, in DirectionCDGhostComponentSerializer.Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Recomputes the combined bit locally from all three axes, in the same way as
            // CalculateChangeMaskGenerated.
            uint changeMask = (snapshot.direction_x == baseline.direction_x) ? 0u : 1u;
            changeMask |= (snapshot.direction_y == baseline.direction_y) ? 0u : 1u;
            changeMask |= (snapshot.direction_z == baseline.direction_z) ? 0u : 1u;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.direction_x, baseline.direction_x, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.direction_y, baseline.direction_y, compressionModel);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedFloatDelta(snapshot.direction_z, baseline.direction_z, compressionModel);
            // The mask is recorded only after all three deltas are written. The receiver needs it
            // at this offset to know that three values follow.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset + 0, 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The same bit controls all three reads, so either all three deltas are consumed from
            // the stream or none are.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset + 0, 1);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.direction_x = reader.ReadPackedFloatDelta(baseline.direction_x, compressionModel);
            else
                snapshot.direction_x = baseline.direction_x;
            // y is read after x and before z, matching the order the writer used. Reordering
            // either side would shift every later value in the stream.
            if ((changeMask & (1 << 0)) != 0)
                snapshot.direction_y = reader.ReadPackedFloatDelta(baseline.direction_y, compressionModel);
            else
                snapshot.direction_y = baseline.direction_y;
            if ((changeMask & (1 << 0)) != 0)
                snapshot.direction_z = reader.ReadPackedFloatDelta(baseline.direction_z, compressionModel);
            else
                snapshot.direction_z = baseline.direction_z;
        }
        #endregion

        /// <summary>
        /// Builds and caches the direction serializer's state with the same first-use and
        /// retry-until-setup-succeeds rules as the tick serializer.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770,
                    ComponentType = ComponentType.ReadWrite<DirectionCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<DirectionCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 10320789623338086868,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0
                };

                if (s_State.ComponentType.IsZeroSized)
                {
                    s_State.ComponentSize = 0;
                }

                // Assigns the setup result to the flag, so a failed setup is retried on the next
                // call.
                s_StateInitialized = ComponentSerializationHelper<DirectionCD
                    , Snapshot, DirectionCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [ReadOnly][NoAlias] IntPtr snapshotBefore, [ReadOnly][NoAlias] IntPtr snapshotAfter)
        {
            // Casts both snapshot pointers; only snapshotBefore is read.
            CopyFromSnapshotGenerated(deserializerState, ref GhostComponentSerializer.TypeCast<DirectionCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Writes the mask bit that SerializeGenerated reads on the next line, so this call
            // must stay first.
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([ReadOnly][NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline0, [ReadOnly][NoAlias] IntPtr baseline1, [ReadOnly][NoAlias] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Copies baseline0 locally; since PredictDeltaGenerated is empty, this copy is used
            // unchanged as the baseline.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            // This call has no effect here. The result is therefore identical to Serialize with
            // baseline0 as the baseline.
            PredictDeltaGenerated(ref predictedBaseline, GhostComponentSerializer.TypeCast<Snapshot>(baseline1), GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(GhostComponentSerializer.TypeCast<Snapshot>(snapshot), predictedBaseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [ReadOnly][NoAlias] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [ReadOnly][NoAlias] IntPtr baseline)
        {
            // Decodes into the snapshot memory in place, using the caller-provided mask bit at
            // startOffset.
            DeserializeGenerated(ref reader, compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        /// <summary>
        /// Explicit interface members that forward unchanged to the public methods above.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
            => CopyToSnapshot(serializerState, snapshot, component);
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState deserializerState,
            IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
            => CopyFromSnapshot(deserializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor,
            IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
            => Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
    }
}
