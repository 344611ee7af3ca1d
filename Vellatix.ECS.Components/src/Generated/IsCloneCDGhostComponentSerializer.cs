/*
 * Lets the networking layer replicate a component type that carries no fields, through a
 * serializer whose data paths all do nothing. GetState builds one shared static State on first
 * use, with zero change-mask bits, zero snapshot bytes and no ghost fields. It then hands that
 * State to the library helper that sets up function pointers to this struct's methods. Each public
 * method casts raw nint pointers to typed references and forwards to a private *Generated method,
 * and each explicit interface member forwards to its public counterpart. Every *Generated body is
 * empty, so copying, predicting, writing and reading move no data.
 */
using System;
using Unity.Mathematics;
using Unity.Entities;
using Unity.NetCode;
using Unity.Transforms;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
namespace Vellatix.ECS.Components.Generated
{
    [BurstCompile]
    public partial struct IsCloneCDGhostComponentSerializer : IGhostSerializer
    {
        /// <summary>
        /// Zero bits means the component adds nothing to the per-entity change mask, so
        /// CalculateChangeMaskGenerated has nothing to set and ChangeMaskSizeInBits reports 0.
        /// </summary>
        private const int ChangeMaskBits = 0;

        /// <summary>
        /// Guards the lazy build in GetState. It stays false until SetupFunctionPointers returns
        /// true, so a failed setup is tried again on the next call.
        /// </summary>
        private static bool s_StateInitialized;

        /// <summary>
        /// Filled once by GetState; later calls return this cached value without rebuilding it.
        /// </summary>
        private static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State s_State;


        /// <summary>
        /// The SystemState argument is only passed on to the setup helper; everything else in the
        /// State comes from constants and type sizes.
        /// </summary>
        internal static Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State GetState(ref SystemState state)
        {
            if (!s_StateInitialized)
            {
                // PrefabType All, SendMask AllClients and SendToOwner All put no filter on which
                // prefabs or clients the component goes to. GhostFieldsHash is 0 because there are
                // no ghost fields. SerializesEnabledBit is set to 1, yet no method in this struct
                // reads or writes an enabled bit.
                s_State = new Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.State
                {
                    GhostFieldsHash = 0ul,
                    ComponentType = ComponentType.ReadWrite<global::Vellatix.ECS.Components.IsCloneCD>(),
                    ComponentSize = UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.IsCloneCD>(),
                    SnapshotSize = UnsafeUtility.SizeOf<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(),
                    ChangeMaskBits = ChangeMaskBits,
                    PrefabType = GhostPrefabType.All,
                    SendMask = GhostSendType.AllClients,
                    SendToOwner = SendToOwnerType.All,
                    VariantHash = 202638882688084924ul,
                    SerializationStrategyIndex = -1,
                    SerializesEnabledBit = 1,
                };
                // An empty struct still measures 1 byte through SizeOf, so a zero-sized component
                // type has its size reset to 0. Example: a field-less IsCloneCD gives SizeOf 1 and
                // IsZeroSized true, so ComponentSize ends at 0.
                if (s_State.ComponentType.IsZeroSized)
                    s_State.ComponentSize = 0;
                // Replaces the SnapshotSize set above, with no condition. The empty Snapshot
                // struct measures 1 byte through SizeOf, but nothing is stored in it, so 0 is
                // used. That matches SizeInSnapshot.
                s_State.SnapshotSize = 0;
                // The helper gets the component, snapshot and serializer types together with
                // s_State by ref. Its return value becomes the initialized flag, so GetState keeps
                // rebuilding until the setup succeeds.
                s_StateInitialized = ComponentSerializationHelper<
                        global::Vellatix.ECS.Components.IsCloneCD, global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot,
                        global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer
                >.SetupFunctionPointers(ref s_State, ref state);
            }
            return s_State;
        }

        /// <summary>
        /// Must agree with the ChangeMaskBits entry written into State by GetState; both read the
        /// same constant.
        /// </summary>
        public int ChangeMaskSizeInBits => ChangeMaskBits;

        /// <summary>
        /// False and the zero size below agree with GhostFieldsHash 0 and SnapshotSize 0 in
        /// GetState. Adding a replicated field would mean changing these values, Snapshot and the
        /// empty methods together.
        /// </summary>
        public bool HasGhostFields => false;

        public int SizeInSnapshot => 0;

        /// <summary>
        /// Casts the raw snapshot and component pointers to typed refs and forwards them.
        /// CopyToSnapshotGenerated is empty, so no component data reaches the snapshot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias] nint snapshot,  [NoAlias, ReadOnly] nint component)
        {
            CopyToSnapshotGenerated(in serializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshot),
                in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.IsCloneCD>(component));
        }
        /// <summary>
        /// Has no fields because the component has nothing replicated. Every snapshot pointer in
        /// this struct is cast to it, and nothing is ever read or written through it.
        /// </summary>
        public struct Snapshot { }
        /// <summary>
        /// Both interpolation factors and the before and after snapshots are passed on but never
        /// used. With no fields there is nothing to interpolate, so the component is left as it
        /// was.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias, ReadOnly] nint snapshotBefore, [NoAlias, ReadOnly] nint snapshotAfter)
        {
            CopyFromSnapshotGenerated(in deserializerState, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.IsCloneCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshotBefore), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshotAfter));
        }
        /// <summary>
        /// The change mask is computed against the baseline before SerializeGenerated reads it at
        /// startOffset. With zero mask bits both steps are empty, and no bits reach the writer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Serialize([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset);
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Unlike Serialize, this skips the change-mask step and calls SerializeCombinedGenerated
        /// directly, which also writes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeCombined([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombinedGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void SerializeWithPredictedBaseline([NoAlias, ReadOnly] nint snapshot, [NoAlias, ReadOnly] nint baseline0, [NoAlias, ReadOnly] nint baseline1, [NoAlias, ReadOnly] nint baseline2, ref GhostDeltaPredictor predictor, [NoAlias] nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            // Assigning the ref returned by TypeCast to a var copies the value. Prediction
            // therefore works on a local, and the caller's baseline0 memory is not modified.
            var predictedBaseline = Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(baseline0);
            // PredictDeltaGenerated is empty, so predictedBaseline keeps baseline0's contents and
            // the predictor is left untouched.
            PredictDeltaGenerated(ref predictedBaseline, in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(baseline1), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(baseline2), ref predictor);
            // The mask and the write below compare against the local predicted baseline, not
            // against baseline0 directly.
            CalculateChangeMaskGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
            SerializeGenerated(in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Reads nothing, because DeserializeGenerated is empty. The reader's position after the
        /// call equals its position before, which matches Serialize writing zero bits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias, ReadOnly] nint changeMaskData, int startOffset, [NoAlias] nint snapshot, [NoAlias, ReadOnly] nint baseline)
        {
            DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(snapshot), in Unity.NetCode.LowLevel.Unsafe.GhostComponentSerializer.TypeCast<global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot>(baseline));
        }
        /// <summary>
        /// The explicit interface members only forward to the public overloads, so interface calls
        /// and direct calls take the same path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        unsafe void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, nint snapshot, nint component)
        {
            CopyToSnapshot(in serializerState, snapshot, component);
        }
        /// <summary>
        /// Empty: the component has no fields to copy into the snapshot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshot, in global::Vellatix.ECS.Components.IsCloneCD component)
        {
        }


        /// <summary>
        /// Passes the deserializer state and all interpolation arguments through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        unsafe void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState,
                                                      nint component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, nint snapshotBefore, nint snapshotAfter)
        {
            CopyFromSnapshot(in serializerState, component,
                snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref global::Vellatix.ECS.Components.IsCloneCD component,
            float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshotBefore, in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshotAfter)
        {
        }

        /// <summary>
        /// Empty, so restoring from a backup leaves the component unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void RestoreFromBackupGenerated(ref global::Vellatix.ECS.Components.IsCloneCD component, in global::Vellatix.ECS.Components.IsCloneCD backup)
        {
        }


        /// <summary>
        /// Takes the two older baselines and the predictor but uses none of them, so snapshot keeps
        /// whatever it held.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void PredictDeltaGenerated(ref global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshot,
            in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot baseline1,
            in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot baseline2, ref GhostDeltaPredictor predictor)
        {
        }


        /// <summary>
        /// Sets no bits in changeMaskData, which fits ChangeMaskBits being 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void CalculateChangeMaskGenerated( in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshot,
            in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset)
        {
        }


        /// <summary>
        /// Writes nothing to writer, so the component costs no bits in the stream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeGenerated(in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshot,
            in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }
        /// <summary>
        /// Also writes nothing to writer, whatever the snapshot, baseline or change mask.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void SerializeCombinedGenerated(in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshot,
            in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot baseline, [NoAlias] nint changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
        }
        /// <summary>
        /// Forwards to the public SerializeCombined, which bypasses the change-mask step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        unsafe void IGhostSerializer.SerializeCombined(
            nint snapshot, nint baseline, nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }
        /// <summary>
        /// Forwards all three baselines and the predictor to the public overload, where only
        /// baseline0 ends up being compared against.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        unsafe void IGhostSerializer.SerializeWithPredictedBaseline(
            nint snapshot,
            nint baseline0, nint baseline1, nint baseline2,
            ref GhostDeltaPredictor predictor,
            nint changeMaskData, int startOffset,
            ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            SerializeWithPredictedBaseline(snapshot, baseline0, baseline1, baseline2, ref predictor, changeMaskData, startOffset,
                ref writer, in compressionModel);
        }
        /// <summary>
        /// Forwards to the public Serialize, which runs the change-mask step and then the write
        /// step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        unsafe void IGhostSerializer.Serialize(nint snapshot, nint baseline,  nint changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
        {
            Serialize(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
        }

        /// <summary>
        /// Leaves snapshot unchanged and reads no bits from reader; the empty Snapshot has nothing
        /// to receive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel,
            nint changeMaskData, int startOffset, ref global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot snapshot,
            in global::Vellatix.ECS.Components.Generated.IsCloneCDGhostComponentSerializer.Snapshot baseline)
        {
        }
        /// <summary>
        /// The parameter named changeMask here is passed as changeMaskData to the public overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        unsafe void IGhostSerializer.Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel,
            nint changeMask, int startOffset, nint snapshot, nint baseline)
        {
            Deserialize(ref reader, in compressionModel, changeMask, startOffset, snapshot, baseline);
        }
    }
}
