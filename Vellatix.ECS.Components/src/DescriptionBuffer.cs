using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>One byte of a description text.</summary>
    public struct DescriptionBuffer : IBufferElementData
    {
        [GhostField] public byte Value;
    }
}
