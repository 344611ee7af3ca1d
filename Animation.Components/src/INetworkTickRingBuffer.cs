using Unity.Entities;
using Unity.NetCode;

namespace Animation.Components
{
    /// <summary>
    /// An element of a ring buffer whose entries are stamped with the tick they were added on.
    /// </summary>
    public interface INetworkTickRingBuffer : IBufferElementData
    {
        NetworkTick Tick { get; set; }
    }

    /// <summary>
    /// Where the next entry of a ring buffer is written.
    /// </summary>
    public interface INetworkTickRingBufferPointer : IComponentData
    {
        byte NextIndex { get; set; }
    }
}
