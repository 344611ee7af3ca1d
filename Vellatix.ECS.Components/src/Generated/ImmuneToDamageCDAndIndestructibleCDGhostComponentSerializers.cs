/*
 * Sends two ECS components over the network through the ghost snapshot pipeline. ImmuneToDamageCD
 * has two fields: they are copied into a fixed Snapshot struct, compared against a baseline into a
 * change mask, and only the flagged fields are written as packed deltas. IndestructibleCD has no
 * fields, so every per-field step is empty and only its enabled bit is replicated. On receive, the
 * same mask is read and any unflagged field is taken from the baseline before CopyFromSnapshot
 * writes the component. GetState builds a static descriptor once per type and registers these
 * methods with the netcode runtime.
 */
namespace Vellatix.ECS.Components.Generated {
    using System;
    using System.Runtime.CompilerServices;
    using Unity.Entities;
    using Unity.Mathematics;
    using Unity.NetCode;
    using Unity.Collections;
    using Unity.Collections.LowLevel.Unsafe;
    using Unity.Burst;
    using Unity.Transforms;
    using Unity.NetCode.LowLevel.Unsafe;
    
    [BurstCompile]
    public partial struct ImmuneToDamageCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Bit 0 flags a change in Value and bit 1 flags a change in effectIDOverride; every mask
        /// read and write below uses this two-bit width at the caller's startOffset.
        /// </summary>
        const int ChangeMaskBits = 2;
        /// <summary>
        /// The runtime uses this to reserve mask space per entity, so it must equal the number of
        /// bits that CalculateChangeMaskGenerated can set.
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        /// <summary>
        /// Two 4-byte fields give 8 bytes per entity per snapshot, independent of how small the
        /// component's own fields are.
        /// </summary>
        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();
        /// <summary>
        /// True because both component fields carry GhostField, which gives the runtime snapshot
        /// data to process.
        /// </summary>
        public bool HasGhostFields => true;

        /// <summary>
        /// The wire-side copy of the component, with both enum fields widened to 32-bit integers so
        /// the packed integer delta writers can encode them.
        /// </summary>
        public struct Snapshot
        {
            /// <summary>
            /// Holds the numeric value of the ImmuneToDamageState enum.
            /// </summary>
            public int Value;
            /// <summary>
            /// Holds the numeric value of the EffectID enum, stored unsigned.
            /// </summary>
            public uint effectIDOverride;
        }
    
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // Reinterprets the raw buffers at offset 0 as typed references, so the caller must
            // pass memory laid out as Snapshot and ImmuneToDamageCD respectively.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<ImmuneToDamageCD>(component, 0));
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in ImmuneToDamageCD component)
        {
            // Each enum is stored as its numeric value so it can later be delta-encoded as an
            // integer.
            snapshot.Value = (int)component.Value;
            // effectIDOverride is converted to int before uint, so the snapshot holds the enum's
            // numeric value widened to 32 bits.
            snapshot.effectIDOverride = (uint)(int)component.effectIDOverride;
        }
        
        /// <summary>
        /// Rebuilds the component from received snapshot data; it is reached only through
        /// CopyFromSnapshot.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref ImmuneToDamageCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            // Only snapshotBefore is read, and both interpolation factors and snapshotAfter are
            // ignored. The component therefore jumps from one snapshot value to the next instead
            // of blending between them.
            component.Value = (ImmuneToDamageState)snapshotBefore.Value;
            // The stored uint is narrowed through byte, so only its low eight bits reach the
            // component. For example, 300 would come back as 44, while any value from 0 to 255
            // survives the round trip unchanged.
            component.effectIDOverride = (EffectID)(byte)snapshotBefore.effectIDOverride;
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref ImmuneToDamageCD component, in ImmuneToDamageCD backup)
        {
            // Both fields are copied verbatim with no conversion, because the backup already has
            // the component's own type.
            component.Value = backup.Value;
            component.effectIDOverride = backup.effectIDOverride;
        }
        
        /// <summary>
        /// Mutates its snapshot argument in place. The caller passes a copy of baseline0 so that
        /// the shared baseline buffer is untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            // Replaces the value with one extrapolated from the three baselines; the later delta
            // is then taken against this prediction.
            snapshot.Value = predictor.PredictInt(snapshot.Value, baseline1.Value, baseline2.Value);
            // The predictor works on int, so the unsigned field is cast to int going in and back
            // to uint coming out.
            snapshot.effectIDOverride = (uint)predictor.PredictInt((int)snapshot.effectIDOverride, (int)baseline1.effectIDOverride, (int)baseline2.effectIDOverride);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
            // Each differing field sets its own bit. If only Value changed the mask is 1, if only
            // effectIDOverride changed it is 2, if both changed it is 3, and if neither changed it
            // is 0.
            uint changeMask = (snapshot.Value != baseline.Value ? 1u : 0) | (snapshot.effectIDOverride != baseline.effectIDOverride ? 2u : 0);
            // Stores the bits at startOffset in the shared mask buffer, where SerializeGenerated
            // and DeserializeGenerated read them back.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Reads back the mask that CalculateChangeMaskGenerated stored, so that method must
            // run first on the same buffer and offset.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // An unchanged field writes nothing to the stream. A changed field writes a packed
            // difference from the baseline, with Value written before effectIDOverride.
            if (1 == (changeMask & 1))
                writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
            // Bit 1 gates effectIDOverride; the unsigned writer matches the uint field.
            if (1 == ((changeMask>>1) & 1))
                writer.WritePackedUIntDelta(snapshot.effectIDOverride, baseline.effectIDOverride, compressionModel);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // The mask is computed directly from the two snapshots, so this path does not depend
            // on an earlier CalculateChangeMaskGenerated call.
            uint changeMask = (snapshot.Value != baseline.Value ? 1u : 0) | (snapshot.effectIDOverride != baseline.effectIDOverride ? 2u : 0);
            if (1 == (changeMask & 1))
                writer.WritePackedIntDelta(snapshot.Value, baseline.Value, compressionModel);
            if (1 == ((changeMask>>1) & 1))
                writer.WritePackedUIntDelta(snapshot.effectIDOverride, baseline.effectIDOverride, compressionModel);
            // The mask is stored only after the fields are written. The writes above do not read
            // the buffer, but readers of it later need the stored bits.
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            // The mask comes from the mask buffer, not from the stream, so the caller must fill
            // that buffer before any field is read.
            uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
            // Fields are read in the same order they were written, Value first, and a cleared bit
            // copies the baseline value instead. As a result, the snapshot is fully populated
            // after every call.
            if (1 == (changeMask & 1))
                snapshot.Value = reader.ReadPackedIntDelta(baseline.Value, compressionModel);
            else
                snapshot.Value = baseline.Value;
            // Bit 1 gates effectIDOverride with the same fallback to the baseline.
            if (1 == ((changeMask>>1) & 1))
                snapshot.effectIDOverride = reader.ReadPackedUIntDelta(baseline.effectIDOverride, compressionModel);
            else
                snapshot.effectIDOverride = baseline.effectIDOverride;
        }
        /// <summary>
        /// Becomes true only when SetupFunctionPointers reports success. A false result leaves it
        /// clear, so the next GetState call rebuilds s_State.
        /// </summary>
        static bool s_StateInitialized;
        /// <summary>
        /// Static, so it is shared by every caller of this type's GetState, and it is returned by
        /// value.
        /// </summary>
        static GhostComponentSerializer.State s_State;
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            // Lazy setup: the first call builds the descriptor and registers the callbacks, and
            // later calls return the cached copy.
            if(!s_StateInitialized)
            {
                // Describes the component to netcode: it is sent to all clients and to owners on
                // every prefab type, with no serialization strategy index and no enabled-bit
                // replication.
                s_State = new()
                {
                    GhostFieldsHash = 15715212353518195692UL,
                    ComponentType = ComponentType.ReadWrite<ImmuneToDamageCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<ImmuneToDamageCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 3183306690708524828UL,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 0,
                };
                // Components with no data report a size of 0 here. ImmuneToDamageCD has fields, so
                // its SizeOf result stays.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Registers this struct's methods as the callbacks for ImmuneToDamageCD and
                // records whether that setup succeeded.
                s_StateInitialized = ComponentSerializationHelper<ImmuneToDamageCD, Snapshot, ImmuneToDamageCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            // Uses the same offset-zero casts as CopyToSnapshot. snapshotAfter is cast but never
            // read by the callee.
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<ImmuneToDamageCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // The order matters: the mask has to be written to changeMaskData before
            // SerializeGenerated reads it back.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Single-pass variant in which SerializeCombinedGenerated computes the mask, writes
            // the changed fields and stores the mask itself.
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Copies baseline0 into a local so that prediction never modifies the caller's
            // baseline buffer.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            // After this call, predictedBaseline holds extrapolated values. Both the change mask
            // and the written deltas are taken against it rather than against baseline0.
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            // The snapshot buffer is filled in place; the baseline is only read.
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// The explicit interface members forward to the public methods of the same name, so calls
        /// made through IGhostSerializer behave identically.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void IGhostSerializer.SerializeCombined(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor                , System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor                , changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.Serialize(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
        {
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }

    [BurstCompile]
    public partial struct IndestructibleCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// With no ghost fields, the mask has zero bits and the snapshot has zero bytes; every
        /// per-field method below has an empty body.
        /// </summary>
        const int ChangeMaskBits = 0;
        public int ChangeMaskSizeInBits => ChangeMaskBits;
        public int SizeInSnapshot => 0;
        /// <summary>
        /// False because the component carries no GhostField; only its enabled state is described
        /// to the runtime.
        /// </summary>
        public bool HasGhostFields => false;

        /// <summary>
        /// An empty type that lets the shared casting calls compile; nothing is ever read from it
        /// or written to it.
        /// </summary>
        public struct Snapshot
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            // The buffers are still cast, but the callee touches neither one, so nothing is
            // copied.
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<IndestructibleCD>(component, 0));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in IndestructibleCD component)
        {
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref IndestructibleCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref IndestructibleCD component, in IndestructibleCD backup)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset)
        {
        }
        
        /// <summary>
        /// Writes nothing to the stream. The enabled bit is not handled anywhere in this struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }
        
        /// <summary>
        /// Reads nothing from the stream, so the reader's position is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
        }
        /// <summary>
        /// Follows the same rule as ImmuneToDamageCD: it is set only after a successful
        /// SetupFunctionPointers call.
        /// </summary>
        static bool s_StateInitialized;
        static GhostComponentSerializer.State s_State;
        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if(!s_StateInitialized)
            {
                // Unlike ImmuneToDamageCD, the fields hash is 0 and SerializesEnabledBit is 1, so
                // the enabled state is the only data replicated for this component.
                s_State = new()
                {
                    GhostFieldsHash = 0UL,
                    ComponentType = ComponentType.ReadWrite<IndestructibleCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<IndestructibleCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 3859438310400743396UL,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 1,
                };
                // IndestructibleCD declares no fields, so it is zero sized and its size is set to
                // 0.
                if(s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // In C#, an empty struct has a size of 1, so SizeOf<Snapshot>() reports 1. This
                // line resets it to 0 to agree with SizeInSnapshot.
                s_State.SnapshotSize = 0;
                // Registers this struct's empty callbacks and records whether registration
                // succeeded.
                s_StateInitialized = ComponentSerializationHelper<IndestructibleCD, Snapshot, IndestructibleCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] IntPtr snapshotBefore, [NoAlias, ReadOnly] IntPtr snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<IndestructibleCD>(component, 0), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore, 0), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter, 0));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // Both calls are no-ops, but the order still matches ImmuneToDamageCD: the mask is
            // written before it is read.
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline0, [NoAlias, ReadOnly] IntPtr baseline1, [NoAlias, ReadOnly] IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            // The copy, prediction, mask and write steps are kept for the shared shape, but each
            // one does nothing with the empty Snapshot.
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0, 0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2, 0), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, [NoAlias, ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot, 0), in GhostComponentSerializer.TypeCast<Snapshot>(baseline, 0));
        }
        /// <summary>
        /// These forward to the public methods exactly as in ImmuneToDamageCD.
        /// </summary>
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] IntPtr snapshot, [NoAlias, ReadOnly] IntPtr component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        void IGhostSerializer.SerializeCombined(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.SerializeWithPredictedBaseline(System.IntPtr snapshot, System.IntPtr baseline0, System.IntPtr baseline1, System.IntPtr baseline2, ref Unity.NetCode.GhostDeltaPredictor predictor                , System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor                , changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.Serialize(System.IntPtr snapshot, System.IntPtr baseline, System.IntPtr changeMaskData, int startOffset, ref Unity.Collections.DataStreamWriter writer, in Unity.Collections.StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, compressionModel);
        }
        void IGhostSerializer.Deserialize(ref Unity.Collections.DataStreamReader reader, in Unity.Collections.StreamCompressionModel compressionModel, System.IntPtr changeMask, int startOffset, System.IntPtr snapshot, System.IntPtr baseline)
        {
            Deserialize(ref reader, compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
