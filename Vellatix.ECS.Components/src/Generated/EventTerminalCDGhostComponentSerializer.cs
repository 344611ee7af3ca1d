/*
 * Converts EventTerminalCD values to and from a fixed-size Snapshot struct, then writes or reads
 * them as per-field deltas against a baseline on a NetCode data stream. On the sending side,
 * CopyToSnapshot fills a Snapshot. Serialize then computes a four-bit change mask and writes only
 * the changed fields; SerializeWithPredictedBaseline first predicts the baseline, and
 * SerializeCombined does mask and data in one pass. On the receiving side, Deserialize rebuilds a
 * full Snapshot from the mask, the stream and the baseline, and CopyFromSnapshot writes it back
 * into the component. The change mask lives in caller-owned changeMaskData, not in the written
 * stream. GetState caches in static fields the registration record that links these entry points
 * to the ghost system.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Vellatix.ECS.Components;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Collections;
using Unity.Transforms;
using Unity.Physics;
namespace Vellatix.ECS.Components.Generated
{
[BurstCompile]
public partial struct EventTerminalCDGhostComponentSerializer : IGhostSerializer
{
    /// <summary>
    /// One change-mask bit per Snapshot field, used below as the values 1, 2, 4 and 8. This count
    /// must follow the number of fields, because CopyToChangeMask and CopyFromChangeMask move
    /// exactly this many bits at startOffset.
    /// </summary>
    private const int ChangeMaskBits = 4;
    /// <summary>
    /// Static cache shared by every caller of GetState; it is filled on the first call and reused
    /// once setup has succeeded.
    /// </summary>
    private static bool s_StateInitialized = false;
    private static GhostComponentSerializer.State s_State;
    public int ChangeMaskSizeInBits => ChangeMaskBits;
    public bool HasGhostFields => true;
    /// <summary>
    /// Four 4-byte fields (two uint, two float), so each snapshot of this component takes 16 bytes.
    /// </summary>
    public int SizeInSnapshot
    {
        get
        {
            return UnsafeUtility.SizeOf<Snapshot>();
        }
    }
    /// <summary>
    /// Wire-side copy of EventTerminalCD. Bools are widened to uint 0 or 1 so they can use the
    /// packed unsigned delta writer and the integer predictor. The field order here matches the bit
    /// order of the change mask.
    /// </summary>
    public struct Snapshot
    {
        public uint terminalIsActive;
        public float timerSpeed;
        public float timer;
        public uint anyPlayerIsInsideZone;
    }
    /// <summary>
    /// Reinterprets the raw pointers as Snapshot and EventTerminalCD, so callers must pass memory
    /// that holds exactly these types.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyToSnapshot(in GhostSerializerState serializerState, [NoAlias]IntPtr snapshot, [NoAlias][ReadOnly]IntPtr component)
    {
        CopyToSnapshotGenerated(in serializerState, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<EventTerminalCD>(component));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void CopyToSnapshotGenerated(in GhostSerializerState serializerState, ref Snapshot snapshot, in EventTerminalCD component)
    {
        // true is stored as 1 and false as 0. The reverse step in CopyFromSnapshotGenerated treats
        // any nonzero value as true.
        snapshot.terminalIsActive = (uint) (component.terminalIsActive ? 1 : 0);
        snapshot.timerSpeed = component.timerSpeed;
        snapshot.timer = component.timer;
        snapshot.anyPlayerIsInsideZone = (uint) (component.anyPlayerIsInsideZone ? 1 : 0);
    }
    /// <summary>
    /// Every field is taken from snapshotBefore alone. The two interpolation factors and
    /// snapshotAfter are not read, so received values switch at snapshot boundaries instead of
    /// blending between them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void CopyFromSnapshotGenerated(in GhostDeserializerState deserializerState, ref EventTerminalCD component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, in Snapshot snapshotBefore, in Snapshot snapshotAfter)
    {
        component.terminalIsActive = snapshotBefore.terminalIsActive != 0;
        component.timerSpeed = snapshotBefore.timerSpeed;
        component.timer = snapshotBefore.timer;
        component.anyPlayerIsInsideZone = snapshotBefore.anyPlayerIsInsideZone != 0;
    }
    /// <summary>
    /// Copies all four fields from backup, returning the component to the saved values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void RestoreFromBackupGenerated(ref EventTerminalCD component, in EventTerminalCD backup)
    {
        component.terminalIsActive = backup.terminalIsActive;
        component.timerSpeed = backup.timerSpeed;
        component.timer = backup.timer;
        component.anyPlayerIsInsideZone = backup.anyPlayerIsInsideZone;
    }
    /// <summary>
    /// Only the two bool-derived uint fields are predicted from baseline1 and baseline2. timerSpeed
    /// and timer keep the values already in snapshot, which is the baseline0 copy passed in by
    /// SerializeWithPredictedBaseline.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void PredictDeltaGenerated(ref Snapshot snapshot, in Snapshot baseline1, in Snapshot baseline2, ref GhostDeltaPredictor predictor)
    {
        snapshot.terminalIsActive = (uint) predictor.PredictInt((int)snapshot.terminalIsActive, (int)baseline1.terminalIsActive, (int)baseline2.terminalIsActive);
        snapshot.anyPlayerIsInsideZone = (uint) predictor.PredictInt((int)snapshot.anyPlayerIsInsideZone, (int)baseline1.anyPlayerIsInsideZone, (int)baseline2.anyPlayerIsInsideZone);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void CalculateChangeMaskGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset)
    {
        // Each field is compared exactly against the baseline, with no tolerance for floats. If
        // only timer changes, for example from 3.0 to 2.9, the mask is 4. If terminalIsActive and
        // anyPlayerIsInsideZone both change, the mask is 1 | 8 = 9.
        uint changeMask = (uint) ((snapshot.terminalIsActive != baseline.terminalIsActive) ? 1 : 0);
        changeMask |= (uint) ((snapshot.timerSpeed != baseline.timerSpeed) ? 2 : 0);
        changeMask |= (uint) ((snapshot.timer != baseline.timer) ? 4 : 0);
        changeMask |= (uint) ((snapshot.anyPlayerIsInsideZone != baseline.anyPlayerIsInsideZone) ? 8 : 0);
        // The mask goes into changeMaskData at startOffset, not into writer; SerializeGenerated
        // reads it back from there.
        GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
    }
    /// <summary>
    /// Needs the mask already in changeMaskData, so CalculateChangeMaskGenerated must run first
    /// with the same snapshot and baseline. Fields are written in bit order 1, 2, 4, 8, and
    /// DeserializeGenerated reads them in that same order, so the two methods must change together.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void SerializeGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
        // Bools go out as packed uint deltas and floats as packed float deltas; an unchanged field
        // writes nothing to the stream.
        if((changeMask & 1) != 0)
            writer.WritePackedUIntDelta(snapshot.terminalIsActive, baseline.terminalIsActive, compressionModel);
        if((changeMask & 2) != 0)
            writer.WritePackedFloatDelta(snapshot.timerSpeed, baseline.timerSpeed, compressionModel);
        if((changeMask & 4) != 0)
            writer.WritePackedFloatDelta(snapshot.timer, baseline.timer, compressionModel);
        if((changeMask & 8) != 0)
            writer.WritePackedUIntDelta(snapshot.anyPlayerIsInsideZone, baseline.anyPlayerIsInsideZone, compressionModel);
    }
    /// <summary>
    /// Gives the same bits and stream as CalculateChangeMaskGenerated followed by
    /// SerializeGenerated, but in one pass: each bit is tested and its field written as soon as the
    /// bit is known.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void SerializeCombinedGenerated(in Snapshot snapshot, in Snapshot baseline, [NoAlias]IntPtr changeMaskData, int startOffset, ref DataStreamWriter writer, in StreamCompressionModel compressionModel)
    {
        uint changeMask = (uint) ((snapshot.terminalIsActive != baseline.terminalIsActive) ? 1 : 0);
        if((changeMask & 1) != 0)
            writer.WritePackedUIntDelta(snapshot.terminalIsActive, baseline.terminalIsActive, compressionModel);
        changeMask |= (uint) ((snapshot.timerSpeed != baseline.timerSpeed) ? 2 : 0);
        if((changeMask & 2) != 0)
            writer.WritePackedFloatDelta(snapshot.timerSpeed, baseline.timerSpeed, compressionModel);
        changeMask |= (uint) ((snapshot.timer != baseline.timer) ? 4 : 0);
        if((changeMask & 4) != 0)
            writer.WritePackedFloatDelta(snapshot.timer, baseline.timer, compressionModel);
        changeMask |= (uint) ((snapshot.anyPlayerIsInsideZone != baseline.anyPlayerIsInsideZone) ? 8 : 0);
        if((changeMask & 8) != 0)
            writer.WritePackedUIntDelta(snapshot.anyPlayerIsInsideZone, baseline.anyPlayerIsInsideZone, compressionModel);
        // The finished mask is stored only after all fields are written, so changeMaskData holds
        // this component's bits only from this point on.
        GhostComponentSerializer.CopyToChangeMask(changeMaskData, changeMask, startOffset, ChangeMaskBits);
    }
    /// <summary>
    /// Turns the mask and the stream back into a complete Snapshot. A set bit reads a delta against
    /// the baseline, and a clear bit copies the baseline field, so every field is assigned whatever
    /// the mask holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    void DeserializeGenerated(ref DataStreamReader reader, in StreamCompressionModel compressionModel, IntPtr changeMaskData, int startOffset, ref Snapshot snapshot, in Snapshot baseline)
    {
        uint changeMask = GhostComponentSerializer.CopyFromChangeMask(changeMaskData, startOffset, ChangeMaskBits);
        if((changeMask & 1) != 0)
            snapshot.terminalIsActive = reader.ReadPackedUIntDelta(baseline.terminalIsActive, compressionModel);
        else
            snapshot.terminalIsActive = baseline.terminalIsActive;
        if((changeMask & 2) != 0)
            snapshot.timerSpeed = reader.ReadPackedFloatDelta(baseline.timerSpeed, compressionModel);
        else
            snapshot.timerSpeed = baseline.timerSpeed;
        if((changeMask & 4) != 0)
            snapshot.timer = reader.ReadPackedFloatDelta(baseline.timer, compressionModel);
        else
            snapshot.timer = baseline.timer;
        if((changeMask & 8) != 0)
            snapshot.anyPlayerIsInsideZone = reader.ReadPackedUIntDelta(baseline.anyPlayerIsInsideZone, compressionModel);
        else
            snapshot.anyPlayerIsInsideZone = baseline.anyPlayerIsInsideZone;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyFromSnapshot(in GhostDeserializerState deserializerState, [NoAlias] IntPtr component, float snapshotInterpolationFactor, float snapshotInterpolationFactorRaw, [NoAlias][ReadOnly] IntPtr snapshotBefore, [NoAlias][ReadOnly] IntPtr snapshotAfter)
    {
        CopyFromSnapshotGenerated(in deserializerState, ref GhostComponentSerializer.TypeCast<EventTerminalCD>(component), snapshotInterpolationFactor, snapshotInterpolationFactorRaw, in GhostComponentSerializer.TypeCast<Snapshot>(snapshotBefore), in GhostComponentSerializer.TypeCast<Snapshot>(snapshotAfter));
    }
    /// <summary>
    /// Plain delta path: builds the mask first, because SerializeGenerated reads it back, then
    /// writes the changed fields against baseline.
    /// </summary>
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
        // Copied into a local, so the prediction below changes only predictedBaseline and never
        // the memory at baseline0.
        var predictedBaseline = GhostComponentSerializer.TypeCast<Snapshot>(baseline0);
        PredictDeltaGenerated(ref predictedBaseline, in GhostComponentSerializer.TypeCast<Snapshot>(baseline1), in GhostComponentSerializer.TypeCast<Snapshot>(baseline2), ref predictor);
        // Both the mask and the deltas use the predicted baseline, so the reading side must pass
        // that same predicted Snapshot as its baseline to decode the stream.
        CalculateChangeMaskGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset);
        SerializeGenerated(in GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in predictedBaseline, changeMaskData, startOffset, ref writer, in compressionModel);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Deserialize(ref DataStreamReader reader, in StreamCompressionModel compressionModel, [NoAlias][ReadOnly] IntPtr changeMaskData, int startOffset, [NoAlias] IntPtr snapshot, [NoAlias][ReadOnly] IntPtr baseline)
    {
        DeserializeGenerated(ref reader, in compressionModel, changeMaskData, startOffset, ref GhostComponentSerializer.TypeCast<Snapshot>(snapshot), in GhostComponentSerializer.TypeCast<Snapshot>(baseline));
    }
    /// <summary>
    /// Explicit interface members forward to the public methods above, so each behavior is defined
    /// in one place.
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
    /// Builds the registration record for EventTerminalCD on the first successful call and returns
    /// the cached record after that.
    /// </summary>
    internal static GhostComponentSerializer.State GetState(ref SystemState state)
    {
        if (!s_StateInitialized)
        {
            // Sends the component to all clients, owner included, for every prefab type, with no
            // custom serialization strategy (index -1) and no enabled-bit serialization. The two
            // hashes are fixed constants and are not computed here.
            s_State = new GhostComponentSerializer.State {
                GhostFieldsHash = 4321598702592082872,
                ComponentType = ComponentType.ReadWrite<EventTerminalCD>(),
                ComponentSize = UnsafeUtility.SizeOf<EventTerminalCD>(),
                SnapshotSize = UnsafeUtility.SizeOf<Snapshot>(),
                ChangeMaskBits = ChangeMaskBits,
                PrefabType = GhostPrefabType.All,
                SendMask = GhostSendType.AllClients,
                SendToOwner = SendToOwnerType.All,
                VariantHash = 13454551255532132658,
                SerializationStrategyIndex = -1,
                SerializesEnabledBit = 0,
            };
            // A zero-sized component reports a size of 0 instead of the SizeOf result.
            if (s_State.ComponentType.IsZeroSized)
                s_State.ComponentSize = 0;
            // The flag takes the return value of SetupFunctionPointers, so if setup reports
            // failure the record is rebuilt on the next call instead of being cached.
            s_StateInitialized = ComponentSerializationHelper<EventTerminalCD, Snapshot, EventTerminalCDGhostComponentSerializer>.SetupFunctionPointers(ref s_State, ref state);
        }
        return s_State;
    }
}
}
