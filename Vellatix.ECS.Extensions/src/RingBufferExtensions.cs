using Animation.Components;
using Unity.Entities;

namespace Vellatix.ECS.Extensions
{
    public static class RingBufferExtensions
    {
        /// <summary>
        /// Writes the element at the pointer's NextIndex and moves the pointer on. The ring holds
        /// the buffer's capacity of entries; once full, the oldest entry is overwritten.
        /// </summary>
        public static void AddToRingBuffer<TBuf, TPtr>(this DynamicBuffer<TBuf> buffer, ref TPtr pointer, ref TBuf element)
            where TBuf : unmanaged, INetworkTickRingBuffer
            where TPtr : unmanaged, INetworkTickRingBufferPointer
        {
            if (pointer.NextIndex < buffer.Length)
                buffer[pointer.NextIndex] = element;
            else
                buffer.Add(element);
            pointer.NextIndex = (byte)((pointer.NextIndex + 1) % buffer.Capacity);
        }
    }
}
