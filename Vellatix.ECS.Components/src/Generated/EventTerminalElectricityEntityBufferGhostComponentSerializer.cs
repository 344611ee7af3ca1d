/*
 * Serializes each EventTerminalElectricityEntityBuffer element for NetCode replication. Its single
 * bool is held in a one-field Snapshot as uint 0 or 1 and sent as a packed unsigned delta against
 * a baseline. The sending side runs CopyToSnapshot, then one of three paths: Serialize (mask
 * first, then data), SerializeCombined (both in one pass) or SerializeWithPredictedBaseline
 * (predict the baseline, then mask and data). The receiving side runs Deserialize, then
 * CopyFromSnapshot. The one-bit change mask is kept in caller-owned changeMaskData, not in the
 * written stream. GetState caches the registration record in static fields and hooks these methods
 * up through the buffer helper.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Vellatix.ECS.Components;
using Unity.NetCode;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Transforms;
using Unity.Collections;
using Unity.Physics;
namespace Vellatix.ECS.Components.Generated
{
[BurstCompile]
public partial struct EventTerminalElectricityEntityBufferGhostComponentSerializer : IGhostSerializer
{
    /// <summary>
    /// One bit for the single isActive field, so the mask is either 0 (unchanged) or 1 (changed).
    /// </summary>
    private const int ChangeMaskBits = 1;
    /// <summary>
    /// Static cache shared by every caller of GetState; it stays unset until setup succeeds.
    /// </summary>
    private static bool s_StateInitialized = false;
    private static GhostComponentSerializer.State s_State;
    public int ChangeMaskSizeInBits => ChangeMaskBits;
    public bool HasGhostFields => true;
    /// <summary>
    /// One uint field, so each element's snapshot takes 4 bytes.
    /// </summary>
    public int SizeInSnapshot
    {
        get
        {
            return UnsafeUtility.SizeOf<Snapshot>();
        }
    }
    /// <summary>
    /// Per-element wire copy: the bool is widened to uint so it can use the packed unsigned delta
    /// writer and the integer predictor.
    /// </summary>
    public struct Snapshot
    {
        public uint isActive;
    }
    /// <summary>
    /// Reinterprets the raw pointers as Snapshot and EventTerminalElectricityEntityBuffer, so the
    /// memory must hold exactly these types.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]IntPtr snapshot, [NoAlias][ReadOnly]IntPtr component)
    {
        CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<EventTerminalElectricityEntityBuffer>(component));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in EventTerminalElectricityEntityBuffer component)
    {
        // true is stored as 1 and false as 0.
        snapshot.isActive = (uint) (component.isActive ? 1 : 0);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref EventTerminalElectricityEntityBuffer component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
    {
        // Only snapshotBefore is read; any nonzero value becomes true, and the interpolation
        // factors and snapshotAfter have no effect.
        component.isActive = snapshotBefore.isActive != 0;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void RestoreFromBackupGenerated(ref EventTerminalElectricityEntityBuffer component, in EventTerminalElectricityEntityBuffer backup)
    {
        // Restores the element's flag from the saved backup value.
        component.isActive = backup.isActive;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
    {
        // The predicted flag replaces the baseline0 copy held in snapshot, using baseline1 and
        // baseline2 as history.
        snapshot.isActive = (uint) predictor.PredictInt((int)snapshot.isActive, (int)baseline1.isActive, (int)baseline2.isActive);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset)
    {
        // For example, a baseline of 0 and a current value of 1 give mask 1; equal values give 0.
        uint changeMask = (uint) ((snapshot.isActive != baseline.isActive) ? 1 : 0);
        // The bit is stored in changeMaskData at startOffset, not in writer; SerializeGenerated
        // and the reading side take it from there.
        GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
    }
    /// <summary>
    /// Needs CalculateChangeMaskGenerated to have stored the bit first with the same snapshot and
    /// baseline. When the bit is clear, nothing is written for this element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
        if((changeMask & 1) != 0)
            writer.WritePackedUIntDelta(snapshot.isActive, baseline.isActive, compressionModel);
    }
    /// <summary>
    /// Computes the bit, writes the delta if needed and stores the bit last, matching the separate
    /// mask-then-write path in one pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        uint changeMask = (uint) ((snapshot.isActive != baseline.isActive) ? 1 : 0);
        if((changeMask & 1) != 0)
            writer.WritePackedUIntDelta(snapshot.isActive, baseline.isActive, compressionModel);
        GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
    }
    /// <summary>
    /// A set bit reads a delta against the baseline; a clear bit copies the baseline value, so
    /// snapshot.isActive is always assigned.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
    {
        uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
        if((changeMask & 1) != 0)
            snapshot.isActive = reader.ReadPackedUIntDelta(baseline.isActive, compressionModel);
        else
            snapshot.isActive = baseline.isActive;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] IntPtr snapshotBefore, [NoAlias][ReadOnly] IntPtr snapshotAfter)
    {
        CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<EventTerminalElectricityEntityBuffer>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Serialize([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset);
        SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SerializeCombined([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        SerializeCombinedGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline), changeMaskData, startOffset, ref writer, in compressionModel);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SerializeWithPredictedBaseline([NoAlias][ReadOnly] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline0, [NoAlias][ReadOnly] IntPtr baseline1, [NoAlias][ReadOnly] IntPtr baseline2, ref GhostDeltaPredictor predictor, [NoAlias] IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        // Local copy, so the prediction modifies only predictedBaseline and leaves the memory at
        // baseline0 untouched.
        var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
        PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
        // The mask and the delta are both taken against the predicted value, so the reading side
        // must pass the same predicted Snapshot as its baseline.
        CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
        SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline)
    {
        DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
    }
    /// <summary>
    /// Explicit interface members forward to the public methods, keeping each behavior in one
    /// place.
    /// </summary>
    void IGhostSerializer.CopyToSnapshot(in GhostSerializerState serializerState, IntPtr snapshot, IntPtr component)
    {
        CopyToSnapshot(in serializerState, snapshot, component);
    }
    void IGhostSerializer.SerializeCombined(IntPtr snapshot, IntPtr baseline, IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        SerializeCombined(snapshot, baseline, changeMaskData, startOffset, ref writer, in compressionModel);
    }
    void IGhostSerializer.CopyFromSnapshot(in GhostDeserializerState serializerState, IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, IntPtr snapshotBefore, IntPtr snapshotAfter)
    {
        CopyFromSnapshot(in serializerState, component, snapshotInterpolationFactor, snapshotInterpolationFactorRaw, snapshotBefore, snapshotAfter);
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
    /// <summary>
    /// Returns the registration record for this buffer element type, building it on the first call
    /// and again on any call after a failed setup.
    /// </summary>
    internal static GhostComponentSerializer.State GetState(ref SystemState state)
    {
        if (!s_StateInitialized)
        {
            // Sends to all clients, owner included, on every prefab type, with no custom
            // serialization strategy (index -1) and no enabled-bit serialization. The hashes are
            // fixed constants and are not computed here.
            s_State = new GhostComponentSerializer.State {
                GhostFieldsHash = 16573961985553786854,
                ComponentType = ComponentType.ReadWrite<EventTerminalElectricityEntityBuffer>(),
                ComponentSize = UnsafeUtility.SizeOf<EventTerminalElectricityEntityBuffer>(),
                SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                ChangeMaskBits = ChangeMaskBits,
                PrefabType = GhostPrefabType.All,
                SendMask = GhostSendType.AllClients,
                SendToOwner = SendToOwnerType.All,
                VariantHash = 14507241739624159892,
                SerializationStrategyIndex = -1,
                SerializesEnabledBit = 0,
            };
            // A zero-sized element type reports a size of 0 instead of the SizeOf result.
            if (s_State.ComponentType.IsZeroSized)
                s_State.ComponentSize = 0;
            // Uses BufferSerializationHelper rather than ComponentSerializationHelper, matching
            // that the type is an IBufferElementData. The cache flag takes the helper's return
            // value, so a failed setup is retried on the next call.
            s_StateInitialized = BufferSerializationHelper<EventTerminalElectricityEntityBuffer, Snapshot, EventTerminalElectricityEntityBufferGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
        }
        return s_State;
    }
}
}
