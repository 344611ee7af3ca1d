# pragma warning disable 219
# pragma warning disable 414
# pragma warning disable 649
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Entities;
using Unity.Transforms;
using Unity.Mathematics;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Physics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

namespace Vellatix.ECS.Components.Generated
{
#if !UNITY_CLIENT || UNITY_SERVER || UNITY_EDITOR
    [BurstCompile]
#endif
    public partial struct HealOtherEntityStateCDGhostComponentSerializer :IGhostSerializer
    {

        public struct Snapshot
        {
            public int targetEntity;
            public uint targetEntitySpawnTick;
        }

        private const int ChangeMaskBits = 1;

        public int ChangeMaskSizeInBits => ChangeMaskBits;

        public bool HasGhostFields => true;

        public int SizeInSnapshot => UnsafeUtility.SizeOf<Snapshot>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot, [NoAlias][ReadOnly]nint component)
        {
            CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<HealOtherEntityStateCD>(component));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in HealOtherEntityStateCD component)
        {
            snapshot.targetEntity = 0;
            snapshot.targetEntitySpawnTick = NetworkTick.Invalid.SerializedData;
            if (serializerState.GhostFromEntity.HasComponent(component.targetEntity))
            {
                {
                    var ghostComponent = serializerState.GhostFromEntity[component.targetEntity];
                    snapshot.targetEntity = ghostComponent.ghostId;
                    snapshot.targetEntitySpawnTick = ghostComponent.spawnTick.SerializedData;
                }
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref HealOtherEntityStateCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
        {
            component.targetEntity = Entity.Null;
            if ((snapshotBefore.targetEntity != 0))
            {
                {
                    Entity targetEntityEntity;
                    if(deserializerState.GhostMap.TryGetValue(new SpawnedGhost{ghostId = snapshotBefore.targetEntity, spawnTick = new NetworkTick{SerializedData =snapshotBefore.targetEntitySpawnTick}}, out targetEntityEntity))
                    {
                        component.targetEntity = targetEntityEntity;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref HealOtherEntityStateCD component, in HealOtherEntityStateCD backup)
        {
            component.targetEntity = backup.targetEntity;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
            snapshot.targetEntity = predictor.PredictInt(snapshot.targetEntity, baseline1.targetEntity, baseline2.targetEntity);
            snapshot.targetEntitySpawnTick = (uint)predictor.PredictInt((int)snapshot.targetEntitySpawnTick, (int)baseline1.targetEntitySpawnTick, baseline2.targetEntity);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset)
        {
            uint changeMask = (snapshot.targetEntity != baseline.targetEntity || snapshot.targetEntitySpawnTick != baseline.targetEntitySpawnTick) ? 1u : 0;
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            var changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits)>0;
            if (changeMask)
            {
                writer.WritePackedIntDelta(snapshot.targetEntity, baseline.targetEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.targetEntitySpawnTick, baseline.targetEntitySpawnTick, compressionModel);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            var changeMask = (snapshot.targetEntity != baseline.targetEntity || snapshot.targetEntitySpawnTick != baseline.targetEntitySpawnTick) ? 1u : 0;
            if (changeMask != 0)
            {
                writer.WritePackedIntDelta(snapshot.targetEntity, baseline.targetEntity, compressionModel);
                writer.WritePackedUIntDelta(snapshot.targetEntitySpawnTick, baseline.targetEntitySpawnTick, compressionModel);
            }
            GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
        {
            bool targetEntityChangeMask = (GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits) & (1 << 0)) != 0;
            if (targetEntityChangeMask)
            {
                snapshot.targetEntity = reader.ReadPackedIntDelta(baseline.targetEntity, compressionModel);
                snapshot.targetEntitySpawnTick = reader.ReadPackedUIntDelta(baseline.targetEntitySpawnTick, compressionModel);
            }
            else
            {
                snapshot.targetEntity = baseline.targetEntity;
                snapshot.targetEntitySpawnTick = baseline.targetEntitySpawnTick;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] nint snapshotBefore, [NoAlias][ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<HealOtherEntityStateCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] nint snapshot, [NoAlias][ReadOnly] nint baseline0, [NoAlias][ReadOnly] nint baseline1, [NoAlias][ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
            PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
            CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias][ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
        }
        void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }

        void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }

        void IGhostSerializer.SerializeCombined(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.SerializeWithPredictedBaseline(nint snapshot, nint baseline0, nint baseline1, nint baseline2, ref GhostDeltaPredictor predictor, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Serialize(nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
        private static bool s_StateInitialized;
        private static GhostComponentSerializer.State s_State;

        internal static GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                s_State = new GhostComponentSerializer.State();

                s_State.GhostFieldsHash = 16573961985553786854;

                s_State.ComponentType = ComponentType.ReadWrite<HealOtherEntityStateCD>();
                s_State.ComponentSize = UnsafeUtility.SizeOf<HealOtherEntityStateCD>();
                s_State.SnapshotSize = UnsafeUtility.SizeOf<Snapshot>();
                s_State.ChangeMaskBits = ChangeMaskBits;
                s_State.PrefabType = GhostPrefabType.All;
                s_State.SendMask = GhostSendType.AllClients;
                s_State.SendToOwner = SendToOwnerType.All;
                s_State.VariantHash = 11129861896131606578;
                s_State.SerializationStrategyIndex = -1;
                s_State.SerializesEnabledBit = 0;

                // Zero-sized component type
                if (s_State.ComponentType.IsZeroSized)
                {
                    s_State.ComponentSize = 0;
                }
                
                s_StateInitialized = ComponentSerializationHelper<HealOtherEntityStateCD, Snapshot, HealOtherEntityStateCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
            }

            return s_State;
        }
    }
}
