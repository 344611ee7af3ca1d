/*
 * Converts the cooldown held in PlayerAttackCooldownCD (start tick, target tick count, stop tick)
 * to and from a three-uint Snapshot, and delta-encodes snapshots against a baseline for Unity
 * NetCode ghost replication. GetState builds a static description of the component and snapshot
 * layout once, and registers this struct's methods through ComponentSerializationHelper. When
 * sending, CopyToSnapshot fills a Snapshot. Serialize, SerializeCombined or
 * SerializeWithPredictedBaseline then compare it with a baseline, store a three-bit change mask
 * and write only the fields that differ. When receiving, Deserialize needs that same mask and
 * baseline to rebuild the Snapshot, and CopyFromSnapshot writes the result back into the
 * component.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Mathematics;
using Unity.NetCode;
using UnityEngine;
using Unity.Collections;
using Unity.Entities;
using Unity.Collections.LowLevel.Unsafe;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Burst;
using Vellatix.ECS.Extensions;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct PlayerAttackCooldownCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// One mask bit per Snapshot field: bit 0 is startTick, bit 1 targetTicks and bit 2
        /// stopTick. A new field needs another bit here and a matching test in every mask,
        /// serialize and deserialize method.
        /// </summary>
        private const int ChangeMaskBits = 3;
        /// <summary>
        /// Shared by all callers in the process; it is set only after function-pointer setup
        /// reports success.
        /// </summary>
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;


        /// <summary>
        /// Returns the cached State after the first successful call. It fills in sizes, send rules
        /// and the serializer's function pointers, which NetCode uses to drive the methods below.
        /// </summary>
        internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref Unity.Entities.SystemState state)
        {
            // s_StateInitialized takes the return value of SetupFunctionPointers, so a failed
            // setup is not cached and is tried again on the next call.
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 17627838338810177770,
                    ComponentType = Unity.Entities.ComponentType.ReadWrite<PlayerAttackCooldownCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<PlayerAttackCooldownCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = Unity.NetCode.GhostPrefabType.All,
                    SendMask = Unity.NetCode.GhostSendType.AllClients | Unity.NetCode.GhostSendType.OnlyPredictedClients,
                    SendToOwner = Unity.NetCode.SendToOwnerType.All,
                    VariantHash = 17194995914115946526,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // A zero-sized component carries no data, so its size is forced to 0 whatever
                // SizeOf returned.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                s_StateInitialized = ComponentSerializationHelper<PlayerAttackCooldownCD, Snapshot, PlayerAttackCooldownCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            // State is a struct, so the caller gets a copy and cannot change the cached value
            // through it.
            return s_State;
        }


        /// <summary>
        /// Ticks are kept as their raw SerializedData uint so they can be compared and delta-packed
        /// as plain integers. Three uints make SnapshotSize 12 bytes.
        /// </summary>
        public struct Snapshot
        {
            public uint cooldown_startTick;
            public uint cooldown_targetTicks;
            public uint cooldown_stopTick;
        }


        /// <summary>
        /// These three members report the same bit count and snapshot size that GetState stores, so
        /// the two must stay in step.
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // Both pointers are reinterpreted at offset 0, so the caller must pass memory laid out
            // exactly as Snapshot and PlayerAttackCooldownCD.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<PlayerAttackCooldownCD>(component, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in PlayerAttackCooldownCD component)
        {
            // Copying SerializedData moves the tick's raw bits, so any tick value, including one
            // not yet set, survives the round trip unchanged.
            snapshot.cooldown_startTick = component.cooldown.startTick.SerializedData;
            snapshot.cooldown_targetTicks = component.cooldown.targetTicks;
            snapshot.cooldown_stopTick = component.cooldown.stopTick.SerializedData;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref PlayerAttackCooldownCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // All three values come from snapshotBefore alone, so the component takes the earlier
            // snapshot's ticks as they are, with no blending toward snapshotAfter.
            component.cooldown.startTick = new NetworkTick{SerializedData = snapshotBefore.cooldown_startTick};
            component.cooldown.targetTicks = snapshotBefore.cooldown_targetTicks;
            component.cooldown.stopTick = new NetworkTick{SerializedData = snapshotBefore.cooldown_stopTick};
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref PlayerAttackCooldownCD component, in PlayerAttackCooldownCD backup)
        {
            // Copies every replicated field from the backup, putting the component back to its
            // saved state field by field.
            component.cooldown.startTick = backup.cooldown.startTick;
            component.cooldown.targetTicks = backup.cooldown.targetTicks;
            component.cooldown.stopTick = backup.cooldown.stopTick;
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<PlayerAttackCooldownCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask must be written to changeMaskData first, because SerializeGenerated reads
            // it back from there to decide which fields to write.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask is built while writing here, not in a separate pass as Serialize does.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // predictedBaseline is a local copy, so prediction changes it without touching the
            // memory behind baseline0.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            // The predictor extrapolates each field from baseline0, baseline1 and baseline2. The
            // predicted result, not baseline0, then serves as the baseline for the mask and the
            // deltas.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            // The snapshot is written in place, and every field is set from either the stream or
            // the baseline.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The explicit interface members only forward to the public methods, so both entry points
        /// act the same.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Unchecked casts to int and back keep all 32 bits, so a tick above int.MaxValue still
            // comes back as the same uint.
            snapshot.cooldown_startTick = (uint)predictor.PredictInt((int)snapshot.cooldown_startTick, (int)baseline1.cooldown_startTick, (int)baseline2.cooldown_startTick);
            snapshot.cooldown_targetTicks = (uint)predictor.PredictInt((int)snapshot.cooldown_targetTicks, (int)baseline1.cooldown_targetTicks, (int)baseline2.cooldown_targetTicks);
            snapshot.cooldown_stopTick = (uint)predictor.PredictInt((int)snapshot.cooldown_stopTick, (int)baseline1.cooldown_stopTick, (int)baseline2.cooldown_stopTick);
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Example: baseline (100, 20, 120) against snapshot (100, 30, 130) gives bit 0 clear
            // and bits 1 and 2 set, so the mask is 6.
            uint changeMask = (snapshot.cooldown_startTick != baseline.cooldown_startTick) ? 1u : 0 << 0;
            changeMask |= (snapshot.cooldown_targetTicks != baseline.cooldown_targetTicks) ? (1u << 1) : 0;
            changeMask |= (snapshot.cooldown_stopTick != baseline.cooldown_stopTick) ? (1u << 2) : 0;
            // Stores the low three bits of the mask at bit position startOffset in the shared
            // change-mask buffer.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits-0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the same three bits that CalculateChangeMaskGenerated stored at
            // startOffset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits-0);
            // With mask 6 the startTick write is skipped and only targetTicks, then stopTick, go
            // out as packed deltas. The reader must test the bits in this same order.
            if ((changeMask & 1) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.cooldown_startTick, baseline.cooldown_startTick, compressionModel);
            }
            if ((changeMask & 2) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.cooldown_targetTicks, baseline.cooldown_targetTicks, compressionModel);
            }
            if ((changeMask & 4) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.cooldown_stopTick, baseline.cooldown_stopTick, compressionModel);
            }
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Each field is tested and written before the next, and the full mask is stored only
            // at the end. For the same inputs the stream matches what Serialize writes.
            uint changeMask = (snapshot.cooldown_startTick != baseline.cooldown_startTick) ? 1u : 0 << 0;
            if ((changeMask & 1) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.cooldown_startTick, baseline.cooldown_startTick, compressionModel);
            }
            changeMask |= (snapshot.cooldown_targetTicks != baseline.cooldown_targetTicks) ? (1u << 1) : 0;
            if ((changeMask & 2) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.cooldown_targetTicks, baseline.cooldown_targetTicks, compressionModel);
            }
            changeMask |= (snapshot.cooldown_stopTick != baseline.cooldown_stopTick) ? (1u << 2) : 0;
            if ((changeMask & 4) != 0)
            {
                writer.WritePackedUIntDelta(snapshot.cooldown_stopTick, baseline.cooldown_stopTick, compressionModel);
            }

            // The mask is stored after the writes so that the receiver's Deserialize can read the
            // same bits that decided what was written.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits-0);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // This must be the mask that went with the stream. A different mask would read the
            // wrong number of values and misalign every later read.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits-0);
            if ((changeMask & 1) != 0)
            {
                // The delta is applied to the baseline's value, so the receiver must use the same
                // baseline the sender used.
                snapshot.cooldown_startTick = reader.ReadPackedUIntDelta(baseline.cooldown_startTick, compressionModel);
            }
            else
            {
                // Fields with a clear bit were not sent and take the baseline value. With mask 6,
                // startTick becomes baseline's 100.
                snapshot.cooldown_startTick = baseline.cooldown_startTick;
            }
            if ((changeMask & 2) != 0)
            {
                snapshot.cooldown_targetTicks = reader.ReadPackedUIntDelta(baseline.cooldown_targetTicks, compressionModel);
            }
            else
            {
                // An unchanged target count carries the baseline value forward unread.
                snapshot.cooldown_targetTicks = baseline.cooldown_targetTicks;
            }
            if ((changeMask & 4) != 0)
            {
                snapshot.cooldown_stopTick = reader.ReadPackedUIntDelta(baseline.cooldown_stopTick, compressionModel);
            }
            else
            {
                // The same rule applies to stopTick, so the rebuilt Snapshot never keeps stale
                // memory from the buffer.
                snapshot.cooldown_stopTick = baseline.cooldown_stopTick;
            }
        }

        /// <summary>
        /// Forwards to the public SerializeCombined, so the mask is filled while writing.
        /// </summary>
        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }


        /// <summary>
        /// Forwards to the public version, which predicts a baseline from three earlier snapshots
        /// before encoding.
        /// </summary>
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Forwards to the public Serialize, which computes the mask first and then writes.
        /// </summary>
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// The parameter named changeMask here is the change-mask buffer pointer and is passed on
        /// unchanged as changeMaskData.
        /// </summary>
        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset, IntPtr snapshot, IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
