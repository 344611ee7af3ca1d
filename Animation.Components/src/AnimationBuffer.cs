/*
 * Records animation triggers for replication: each element pairs an animation ID with the tick it
 * fired on, and TriggerAnimation writes one through AddToRingBuffer together with the NextIndex
 * pointer.
 */
using System.Runtime.CompilerServices;
using Vellatix.ECS.Extensions;
using Unity.Entities;
using Unity.NetCode;

namespace Animation.Components
{
    /// <summary>
    /// One element fits inline in the chunk; further elements move the buffer to separate heap
    /// storage.
    /// </summary>
    [InternalBufferCapacity(DEFAULT_CAPACITY)]
    public struct AnimationBuffer : INetworkTickRingBuffer
    {
        public const int DEFAULT_CAPACITY = 1;
        public const int PLAYER_CAPACITY = 3;
        [GhostField] public NetworkTick Tick { readonly get; set; }
        [GhostField] public int animID;
    }

    public struct AnimationBufferPointer : INetworkTickRingBufferPointer
    {
        [GhostField] public byte NextIndex { get; set; }
    }

    public static class AnimationUtilities
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void TriggerAnimation(int animID, NetworkTick currentTick,
            DynamicBuffer<AnimationBuffer> animationBuffer,
            ref AnimationBufferPointer animationBufferPointer)
        {
            var animation = new AnimationBuffer
            {
                Tick = currentTick,
                animID = animID
            };
            // The pointer is passed by ref so a NextIndex change made while adding persists in the
            // caller's value.
            animationBuffer.AddToRingBuffer(ref animationBufferPointer, ref animation);
        }
    }
}
