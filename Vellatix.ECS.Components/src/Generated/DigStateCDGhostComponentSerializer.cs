/*
 * Converts a PlayerState.DigStateCD component to and from a flat Snapshot of six 32-bit values,
 * and delta-encodes that snapshot against a baseline for the network stream. On the write path,
 * CopyToSnapshot flattens the component. Serialize or SerializeWithPredictedBaseline then computes
 * a four-bit change mask and writes only the flagged fields as packed deltas, while
 * SerializeCombined does both steps in one pass. On the read path, Deserialize rebuilds each field
 * from the stream or the baseline according to the stored mask, and CopyFromSnapshot turns the
 * snapshot back into the component. GetState builds the registration descriptor and caches it in
 * static fields once setup succeeds. The writers and the reader must agree on field order and on
 * which mask bit each field uses.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct DigStateCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Flat, unmanaged copy of the component: the float3 is split into three floats and each
        /// NetworkTick is kept as its raw uint. Serialize, Deserialize and PredictDeltaGenerated
        /// all work on this layout rather than on the component.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// The three position components share change-mask bit 0. A change in any one of them
            /// makes all three travel together.
            /// </summary>
            public float positionToPlaceAt_x;
            public float positionToPlaceAt_y;
            public float positionToPlaceAt_z;
            /// <summary>
            /// Holds NetworkTick.SerializedData exactly as copied, so the tick's bit pattern
            /// survives the round trip through CopyToSnapshotGenerated and
            /// CopyFromSnapshotGenerated.
            /// </summary>
            public uint placeDuration_startTick;
            public uint placeDuration_targetTicks;
            public uint placeDuration_stopTick;
        }
        
        
        /// <summary>
        /// One bit for the whole position and one each for startTick, targetTicks and stopTick
        /// (bits 1 to 3). It must be at least the highest bit used plus one, and GetState reports
        /// the same value.
        /// </summary>
        private const int ChangeMaskBits = 4;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Six 4-byte fields with no padding, so this comes to 24 bytes. GetState reports the same
        /// size as SnapshotSize.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr component)
        {
            // TypeCast reads the raw pointers at offset 0 as a Snapshot and a DigStateCD. The
            // caller must pass memory that really holds these layouts.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<PlayerState.DigStateCD>(component, 0));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in PlayerState.DigStateCD component)
        {
            snapshot.positionToPlaceAt_x = component.positionToPlaceAt.x;
            snapshot.positionToPlaceAt_y = component.positionToPlaceAt.y;
            snapshot.positionToPlaceAt_z = component.positionToPlaceAt.z;
            // Start and stop ticks are stored as their raw SerializedData, and target ticks as a
            // plain uint. All three later travel as packed uint deltas.
            snapshot.placeDuration_startTick = component.placeDuration.startTick.SerializedData;
            snapshot.placeDuration_targetTicks = component.placeDuration.targetTicks;
            snapshot.placeDuration_stopTick = component.placeDuration.stopTick.SerializedData;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PlayerState.DigStateCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Every field is taken from snapshotBefore alone. The interpolation factors and
            // snapshotAfter do not change the result, so the component gets snapshotBefore's
            // values exactly, with no blending.
            component.positionToPlaceAt = new float3(snapshotBefore.positionToPlaceAt_x, snapshotBefore.positionToPlaceAt_y, 
                snapshotBefore.positionToPlaceAt_z);
            // Building the tick through its SerializedData puts the stored uint back unchanged,
            // mirroring CopyToSnapshotGenerated.
            component.placeDuration.startTick = new NetworkTick(){
                SerializedData = snapshotBefore.placeDuration_startTick
            };
            // targetTicks is carried as uint, the type the timer holds it in.
            component.placeDuration.targetTicks = snapshotBefore.placeDuration_targetTicks;
            component.placeDuration.stopTick = new NetworkTick(){
                SerializedData = snapshotBefore.placeDuration_stopTick
            };
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void RestoreFromBackupGenerated(ref PlayerState.DigStateCD component, in PlayerState.DigStateCD backup)
        {
            // Copies every field of the backup over the component, the position one component at a
            // time, so the whole component returns to the backed-up values.
            component.positionToPlaceAt.x = backup.positionToPlaceAt.x;
            component.positionToPlaceAt.y = backup.positionToPlaceAt.y;
            component.positionToPlaceAt.z = backup.positionToPlaceAt.z;
            component.placeDuration.startTick = backup.placeDuration.startTick;
            component.placeDuration.targetTicks = backup.placeDuration.targetTicks;
            component.placeDuration.stopTick = backup.placeDuration.stopTick;
        }

        /// <summary>
        /// Only the three tick fields are predicted from the two older baselines. The position
        /// floats keep their baseline0 values, because the caller passes a copy of baseline0 in as
        /// the snapshot argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // The uint-to-int casts keep the bit pattern, so large values round-trip. For example,
            // 3000000000u becomes -1294967296 for PredictInt, and the cast back to uint restores
            // the same bits.
            snapshot.placeDuration_startTick = (uint) predictor.PredictInt((int) snapshot.placeDuration_startTick,(int) baseline1.placeDuration_startTick,(int) baseline2.placeDuration_startTick);
            snapshot.placeDuration_targetTicks = (uint) predictor.PredictInt((int) snapshot.placeDuration_targetTicks,(int) baseline1.placeDuration_targetTicks,(int) baseline2.placeDuration_targetTicks);
            snapshot.placeDuration_stopTick = (uint) predictor.PredictInt((int) snapshot.placeDuration_stopTick,(int) baseline1.placeDuration_stopTick,(int) baseline2.placeDuration_stopTick);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Starts empty and gains one bit per changed group. For example, if only stopTick
            // differs from the baseline, the mask is 1u<<3 = 8. If only the y position differs,
            // the mask is 1.
            uint changeMask = 0;
            changeMask |= snapshot.positionToPlaceAt_x != baseline.positionToPlaceAt_x ? (1u<<0) : 0;
            changeMask |= snapshot.positionToPlaceAt_y != baseline.positionToPlaceAt_y ? (1u<<0) : 0;
            changeMask |= snapshot.positionToPlaceAt_z != baseline.positionToPlaceAt_z ? (1u<<0) : 0;
            changeMask |= (snapshot.placeDuration_startTick != baseline.placeDuration_startTick) ? (1u<<1) : 0;
            changeMask |= (snapshot.placeDuration_targetTicks != baseline.placeDuration_targetTicks) ? (1u<<2) : 0;
            changeMask |= (snapshot.placeDuration_stopTick != baseline.placeDuration_stopTick) ? (1u<<3) : 0;
            // Stores the mask in the shared buffer at startOffset. SerializeGenerated reads it
            // back from there, so this call must come first.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads the mask just stored by CalculateChangeMaskGenerated rather than comparing the
            // fields again.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Because bit 0 covers the whole position, a change in y alone still writes x and z as
            // deltas against their equal baseline values.
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_x, baseline.positionToPlaceAt_x, compressionModel);
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_y, baseline.positionToPlaceAt_y, compressionModel);
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_z, baseline.positionToPlaceAt_z, compressionModel);
            // The write order (x, y, z, start, target, stop) is the order DeserializeGenerated
            // reads in. Reordering either side would misalign every later field in the stream.
            if ((changeMask & (1u<<1)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_startTick, baseline.placeDuration_startTick, compressionModel);
            if ((changeMask & (1u<<2)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_targetTicks, baseline.placeDuration_targetTicks, compressionModel);
            if ((changeMask & (1u<<3)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_stopTick, baseline.placeDuration_stopTick, compressionModel);
        }

        /// <summary>
        /// Computes the mask and writes the fields in a single pass, then stores the mask
        /// afterwards. The stream comes out the same as with CalculateChangeMaskGenerated followed
        /// by SerializeGenerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = 0;
            changeMask |= snapshot.positionToPlaceAt_x != baseline.positionToPlaceAt_x ? (1u<<0) : 0;
            changeMask |= snapshot.positionToPlaceAt_y != baseline.positionToPlaceAt_y ? (1u<<0) : 0;
            changeMask |= snapshot.positionToPlaceAt_z != baseline.positionToPlaceAt_z ? (1u<<0) : 0;
            // All three position comparisons are already folded into the mask, so this test sees a
            // change in any of x, y or z.
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_x, baseline.positionToPlaceAt_x, compressionModel);
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_y, baseline.positionToPlaceAt_y, compressionModel);
            if ((changeMask & (1u<<0)) != 0)
                writer.WritePackedFloatDelta(snapshot.positionToPlaceAt_z, baseline.positionToPlaceAt_z, compressionModel);
            // Bits accumulate in one variable, but each test checks only its own bit, so bits set
            // earlier do not trigger this write.
            changeMask |= (snapshot.placeDuration_startTick != baseline.placeDuration_startTick) ? (1u<<1) : 0;
            if ((changeMask & (1u<<1)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_startTick, baseline.placeDuration_startTick, compressionModel);
            changeMask |= (snapshot.placeDuration_targetTicks != baseline.placeDuration_targetTicks) ? (1u<<2) : 0;
            if ((changeMask & (1u<<2)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_targetTicks, baseline.placeDuration_targetTicks, compressionModel);
            changeMask |= (snapshot.placeDuration_stopTick != baseline.placeDuration_stopTick) ? (1u<<3) : 0;
            if ((changeMask & (1u<<3)) != 0)
                writer.WritePackedUIntDelta(snapshot.placeDuration_stopTick, baseline.placeDuration_stopTick, compressionModel);
            // The mask is written only after all fields are written, but it ends up at the same
            // offset and width that DeserializeGenerated reads from.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // Uses the same offset and bit count that the writer stored the mask with, so each bit
            // lines up with the same field.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // A clear bit means the field was not sent, so the baseline value is copied instead
            // and nothing is read from the stream. Fields must be read in the writer's order.
            if ((changeMask & (1u<<0)) != 0)
                snapshot.positionToPlaceAt_x = reader.ReadPackedFloatDelta(baseline.positionToPlaceAt_x, compressionModel);
            else
                snapshot.positionToPlaceAt_x = baseline.positionToPlaceAt_x;
            if ((changeMask & (1u<<0)) != 0)
                snapshot.positionToPlaceAt_y = reader.ReadPackedFloatDelta(baseline.positionToPlaceAt_y, compressionModel);
            else
                snapshot.positionToPlaceAt_y = baseline.positionToPlaceAt_y;
            if ((changeMask & (1u<<0)) != 0)
                snapshot.positionToPlaceAt_z = reader.ReadPackedFloatDelta(baseline.positionToPlaceAt_z, compressionModel);
            else
                snapshot.positionToPlaceAt_z = baseline.positionToPlaceAt_z;
            if ((changeMask & (1u<<1)) != 0)
                snapshot.placeDuration_startTick = reader.ReadPackedUIntDelta(baseline.placeDuration_startTick, compressionModel);
            else
                snapshot.placeDuration_startTick = baseline.placeDuration_startTick;
            if ((changeMask & (1u<<2)) != 0)
                snapshot.placeDuration_targetTicks = reader.ReadPackedUIntDelta(baseline.placeDuration_targetTicks, compressionModel);
            else
                snapshot.placeDuration_targetTicks = baseline.placeDuration_targetTicks;
            if ((changeMask & (1u<<3)) != 0)
                snapshot.placeDuration_stopTick = reader.ReadPackedUIntDelta(baseline.placeDuration_stopTick, compressionModel);
            else
                snapshot.placeDuration_stopTick = baseline.placeDuration_stopTick;
        }
        

        /// <summary>
        /// Static, so the descriptor and its flag are shared by every instance of this serializer
        /// struct.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            // The descriptor is built only while the flag is false. If setup does not succeed, the
            // next call builds it again.
            if (!s_StateInitialized)
            {
                // The descriptor lists the component type, the two sizes, the mask width, which
                // prefab types carry the component, which clients it is sent to and whether the
                // owner receives it. The two hash literals are stored as given.
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 5032326342240550756,
                    ComponentType = ComponentType.ReadWrite<PlayerState.DigStateCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<PlayerState.DigStateCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.Server | GhostPrefabType.Client | GhostPrefabType.InterpolatedClient,
                    SendMask = GhostSendType.OnlyPredictedClients | GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 12655483319173172252,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A zero-sized component type is reported with a size of 0 instead of whatever
                // SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // The flag takes the result of the function-pointer setup. Only a true result
                // stops later calls from rebuilding s_State.
                s_StateInitialized = ComponentSerializationHelper<PlayerState.DigStateCD, Snapshot, DigStateCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] IntPtr snapshotBefore, [NoAlias][ReadOnly] IntPtr snapshotAfter)
        {
            // Casts the raw pointers to the component and to both snapshots, then delegates. Only
            // snapshotBefore affects the result.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<PlayerState.DigStateCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask is written into changeMaskData first, because SerializeGenerated decides
            // what to write from that buffer.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline0, [NoAlias][ReadOnly] IntPtr baseline1, [NoAlias][ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref returned by TypeCast to a local copies the struct. Prediction
            // therefore changes only this local and leaves baseline0's memory untouched.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            // Both the mask and the deltas are taken against the predicted baseline rather than
            // baseline0, so ticks that match the prediction get a clear bit and are not written.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline)
        {
            // Fills the snapshot in place from the stream and the baseline. CopyFromSnapshot later
            // turns it into the component.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The explicit interface members forward to the public methods of the same name with the
        /// same arguments, so callers through IGhostSerializer reach the same code.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
