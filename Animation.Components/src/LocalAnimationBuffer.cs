/*
 * Client-only counterpart of the networked animation ring buffer: the same tick and animation ID
 * pair plus a NextIndex pointer, present only on client ghost prefabs and, lacking GhostField, not
 * replicated.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Animation.Components
{
    /// <summary>
    /// NetCode: Not Networked
    /// </summary>
    [GhostComponent(PrefabType = GhostPrefabType.Client)]
    [InternalBufferCapacity(DEFAULT_CAPACITY)]
    public struct LocalAnimationBuffer : INetworkTickRingBuffer
    {
        public const int DEFAULT_CAPACITY = 3;
        public const int PLAYER_CAPACITY = 6;
        public NetworkTick Tick { readonly get; set; }
        public int animID;
    }

    /// <summary>
    /// NetCode: Not Networked
    /// </summary>
    [GhostComponent(PrefabType = GhostPrefabType.Client)]
    public struct LocalAnimationBufferPointer : INetworkTickRingBufferPointer
    {
        public byte NextIndex { get; set; }
    }
}
