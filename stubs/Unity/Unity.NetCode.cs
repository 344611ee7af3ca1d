// Stand-in for Unity.NetCode: ticks, server time and the ghost attributes and enums the project
// names. The host advances NetworkTime.ServerTick.
using System;

namespace Unity.NetCode
{
    // A simulation tick. SerializedData is the tick number; 0 is the invalid tick, so the first
    // valid tick is 1. Comparisons wrap around like the tick counter does.
    public struct NetworkTick : IEquatable<NetworkTick>
    {
        public uint SerializedData { get; set; }

        public NetworkTick(uint tickIndex) { SerializedData = tickIndex; }

        public static NetworkTick Invalid => default;
        public bool IsValid => SerializedData != 0;

        public int TicksSince(NetworkTick older) => unchecked((int)(SerializedData - older.SerializedData));

        public bool Equals(NetworkTick other) => SerializedData == other.SerializedData;
        public override bool Equals(object obj) => obj is NetworkTick t && Equals(t);
        public override int GetHashCode() => (int)SerializedData;
        public static bool operator ==(NetworkTick a, NetworkTick b) => a.Equals(b);
        public static bool operator !=(NetworkTick a, NetworkTick b) => !a.Equals(b);
        public override string ToString() => IsValid ? $"tick {SerializedData}" : "invalid tick";
    }

    public struct NetworkTime : Unity.Entities.IComponentData
    {
        public NetworkTick ServerTick;
    }

    [Flags]
    public enum GhostPrefabType
    {
        InterpolatedClient = 1,
        PredictedClient = 2,
        Client = InterpolatedClient | PredictedClient,
        Server = 4,
        All = Client | Server
    }

    [Flags]
    public enum GhostSendType
    {
        OnlyInterpolatedClients = 1,
        OnlyPredictedClients = 2,
        AllClients = OnlyInterpolatedClients | OnlyPredictedClients
    }

    [Flags]
    public enum SendToOwnerType
    {
        SendToOwner = 1,
        SendToNonOwner = 2,
        All = SendToOwner | SendToNonOwner
    }

    /// <summary>
    /// This stub is empty, whereas NetCode's GhostFieldAttribute also carries settings such as
    /// Quantization, Smoothing and SendData.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class GhostFieldAttribute : Attribute
    {
    }

    /// <summary>
    /// This stub leaves out OwnerSendType and SendTypeOptimization, which NetCode's
    /// GhostComponentAttribute also has.
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
    public sealed class GhostComponentAttribute : Attribute
    {
        public GhostPrefabType PrefabType { get; set; } = GhostPrefabType.All;
        public bool SendDataForChildEntity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class GhostEnabledBitAttribute : Attribute
    {
    }
}
