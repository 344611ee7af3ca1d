/*
 * Replicates each element of a dynamic buffer of healing entries, an int rate plus an Entity
 * reference, between the server and predicted clients through Unity NetCode. On the sending side,
 * CopyToSnapshot turns the entity reference into a ghost id and spawn tick. Serialize or
 * SerializeCombined then computes a two-bit change mask against a baseline and writes only the
 * changed fields as packed deltas. On the receiving side, Deserialize rebuilds a full snapshot
 * from that mask and the same baseline, and CopyFromSnapshot maps the ghost id and spawn tick back
 * to a local entity. GetState builds the registration state once and caches it in static fields.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections;

namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct IsBeingBeHealedByOtherEntitiesBufferGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Wire form of one buffer element. The entity is carried as a ghost id plus spawn tick
        /// because an Entity value only has meaning inside one world; a ghost id of 0 marks "no
        /// ghost".
        /// </summary>
        public struct Snapshot
        {
            public int amountPerSecond;
            public int entityHealing;
            public uint entityHealingSpawnTick;
        }
        /// <summary>
        /// Bit 0 guards amountPerSecond, and bit 1 guards both entity fields together, so the ghost
        /// id and its spawn tick are always sent or skipped as a pair.
        /// </summary>
        private const int ChangeMaskBits = 2;
        /// <summary>
        /// Reinterprets the raw pointers as Snapshot and component, so the caller must pass memory
        /// laid out as exactly those types.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
            => CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<IsBeingBeHealedByOtherEntitiesBuffer>(component));
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot,
            in IsBeingBeHealedByOtherEntitiesBuffer component)
        {
            snapshot.amountPerSecond = component.amountPerSecond;
            // Defaults stay in place when the referenced entity is not a ghost, for example
            // Entity.Null or an entity without the ghost component: id 0 and an invalid tick.
            snapshot.entityHealing = 0;
            snapshot.entityHealingSpawnTick = NetworkTick.Invalid.SerializedData;
            // Only entities carrying the ghost component have a ghost id to send, so the lookup is
            // guarded by HasComponent rather than indexed directly.
            if (serializerState.GhostFromEntity.HasComponent(component.entityHealing))
            {
                var ghostComponent = serializerState.GhostFromEntity[component.entityHealing];
                snapshot.entityHealing = ghostComponent.ghostId;
                snapshot.entityHealingSpawnTick = ghostComponent.spawnTick.SerializedData;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref IsBeingBeHealedByOtherEntitiesBuffer component,
            float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // The rate is taken from snapshotBefore only; snapshotAfter and both interpolation
            // factors are not read, so the value steps rather than blends.
            component.amountPerSecond = snapshotBefore.amountPerSecond;
            component.entityHealing = Entity.Null;
            // Id 0 skips the lookup entirely. The map key includes the spawn tick, so an id reused
            // by a ghost with a different spawn tick does not match. If the ghost has not spawned
            // on this client yet, the reference stays Entity.Null until a later snapshot resolves
            // it.
            if (snapshotBefore.entityHealing != 0 &&
                deserializerState.GhostMap.TryGetValue(new SpawnedGhost{ghostId = snapshotBefore.entityHealing,spawnTick = new NetworkTick { SerializedData = snapshotBefore.entityHealingSpawnTick } }, out var entity))
            {
                component.entityHealing = entity;
            }
        }

        /// <summary>
        /// Copies both fields verbatim with no ghost-id translation, because the backup already
        /// holds the local entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref IsBeingBeHealedByOtherEntitiesBuffer component,
            in IsBeingBeHealedByOtherEntitiesBuffer backup)
        {
            component.amountPerSecond = backup.amountPerSecond;
            component.entityHealing = backup.entityHealing;
        }
        /// <summary>
        /// Overwrites the fields of the incoming snapshot with values that GhostDeltaPredictor
        /// extrapolates from two older baselines; the sender then encodes deltas against this
        /// prediction instead of a single baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot,
            in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.amountPerSecond = predictor.PredictInt(snapshot.amountPerSecond,baseline1.amountPerSecond, baseline2.amountPerSecond);
            snapshot.entityHealing = predictor.PredictInt(snapshot.entityHealing,baseline1.entityHealing, baseline2.entityHealing);
            snapshot.entityHealingSpawnTick = (uint)predictor.PredictInt((int)snapshot.entityHealingSpawnTick,(int)baseline1.entityHealingSpawnTick, baseline2.entityHealing);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline,[NoAlias]IntPtr changeMaskData, int startOffset)
        {
            // Example: rate 5 against baseline 5 gives bit 0 clear; ghost id 12 against baseline 9
            // sets bit 1, so the mask is 2.
            uint changeMask = (snapshot.amountPerSecond != baseline.amountPerSecond) ? 1u : 0;
            changeMask |= (snapshot.entityHealing != baseline.entityHealing || snapshot.entityHealingSpawnTick != baseline.entityHealingSpawnTick) ? (1u<<1) : 0;
            // Stores the two bits at startOffset in the shared change-mask buffer, where
            // SerializeGenerated reads them back, so this must run first.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Write order must match the read order in DeserializeGenerated: rate, then ghost id,
            // then spawn tick.
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.amountPerSecond, baseline.amountPerSecond, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.entityHealing, baseline.entityHealing, compressionModel);
            // The spawn tick shares bit 1 with the ghost id and is written as an unsigned packed
            // delta.
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.entityHealingSpawnTick, baseline.entityHealingSpawnTick, compressionModel);
        }
        /// <summary>
        /// Produces the same stream as CalculateChangeMaskGenerated followed by SerializeGenerated,
        /// but builds the mask while writing in a single pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            uint changeMask = (snapshot.amountPerSecond != baseline.amountPerSecond) ? 1u : 0;
            if ((changeMask & (1 << 0)) != 0)
                writer.WritePackedIntDelta(snapshot.amountPerSecond, baseline.amountPerSecond, compressionModel);
            // Bit 1 is added only after the rate has been written, which keeps the field order
            // identical to SerializeGenerated.
            changeMask |= (snapshot.entityHealing != baseline.entityHealing || snapshot.entityHealingSpawnTick != baseline.entityHealingSpawnTick) ? (1u<<1) : 0;
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedIntDelta(snapshot.entityHealing, baseline.entityHealing, compressionModel);
            if ((changeMask & (1 << 1)) != 0)
                writer.WritePackedUIntDelta(snapshot.entityHealingSpawnTick, baseline.entityHealingSpawnTick, compressionModel);
            // The mask is stored last here, because it is only complete after every field has been
            // compared.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        /// <summary>
        /// Fields whose bit is clear are copied from the baseline, so the result is always a full
        /// snapshot even when nothing was sent. Example: mask 1 reads one packed int for the rate
        /// and copies both entity fields from the baseline.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData,
            int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            if ((changeMask & (1 << 0)) != 0)
                snapshot.amountPerSecond = reader.ReadPackedIntDelta(baseline.amountPerSecond, compressionModel);
            else
                snapshot.amountPerSecond = baseline.amountPerSecond;
            if ((changeMask & (1 << 1)) != 0)
            {
                snapshot.entityHealing = reader.ReadPackedIntDelta(baseline.entityHealing, compressionModel);
                snapshot.entityHealingSpawnTick = reader.ReadPackedUIntDelta(baseline.entityHealingSpawnTick, compressionModel);
            }
            else
            {
                snapshot.entityHealing = baseline.entityHealing;
                snapshot.entityHealingSpawnTick = baseline.entityHealingSpawnTick;
            }
        }


        /// <summary>
        /// Static cache shared by every instance of this struct; it is filled on the first GetState
        /// call.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        /// <summary>
        /// The state registers this buffer for all prefab types and sends it only to predicted
        /// clients, with the owner included. s_StateInitialized takes the result of
        /// SetupFunctionPointers, so a false result makes the next call rebuild the state.
        /// </summary>
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                //Build the state data:
                s_State = new GhostComponentSerializer.State
                {
                    GhostFieldsHash = 15715212353518195692,

                    ComponentType = ComponentType.ReadWrite<global::Vellatix.ECS.Components.IsBeingBeHealedByOtherEntitiesBuffer>(),
                    ComponentSize = UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.IsBeingBeHealedByOtherEntitiesBuffer>(),
                    SnapshotSize = UnsafeUtility.SizeOf<IsBeingBeHealedByOtherEntitiesBufferGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.OnlyPredictedClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 10129430979267741102ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                if (s_State.ComponentType.IsZeroSized) // If component is empty, reset sizes to 0.
                {
                    s_State.ComponentSize = 0;
                }

                // Binds this struct's serializer methods as the buffer's function pointers, using
                // the system state passed in.
                s_StateInitialized = BufferSerializationHelper<global::Vellatix.ECS.Components.IsBeingBeHealedByOtherEntitiesBuffer,
                        Snapshot, IsBeingBeHealedByOtherEntitiesBufferGhostComponentSerializer>.SetupFunctionPointers(
                    ref s_State, ref state);
            }
            return s_State;
        }

        #region Interface methods
        /// <summary>
        /// Public entry points cast raw pointers to the concrete types and forward to the private
        /// implementations below.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
            => CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<IsBeingBeHealedByOtherEntitiesBuffer>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        /// <summary>
        /// The mask must be computed and stored before SerializeGenerated runs, because that method
        /// reads it back from changeMaskData.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
            => SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        /// <summary>
        /// baseline0 is copied into a local variable, so the prediction step modifies the copy and
        /// leaves the caller's baseline memory untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            // The mask and the deltas are both taken against the predicted baseline, so the
            // receiver must reproduce the same prediction to decode them.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
            => DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        /// <summary>
        /// Explicit interface implementations forward to the public methods above, so both call
        /// paths share one body.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot,
            IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw,
            IntPtr snapshotBefore, IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }

        void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer,
            in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(IntPtr snapshot, IntPtr baseline0, IntPtr baseline1, IntPtr baseline2, ref GhostDeltaPredictor predictor, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer,
            in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        void IGhostSerializer.Serialize(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer,
            in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMask, int startOffset,
            IntPtr snapshot, IntPtr baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }

        /// <summary>
        /// Must equal the number of bits written by CopyToChangeMask, because the caller reserves
        /// that many bits per element.
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public bool HasGhostFields => true;
        /// <summary>
        /// Byte size of one Snapshot, which matches the SnapshotSize registered in GetState.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        #endregion
    }
}
