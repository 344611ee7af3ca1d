/*
 * Dynamic buffer whose elements each replicate one SoulID to all clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>One collected soul.</summary>
    public struct CollectedSoulsBuffer : IBufferElementData
    {
        [GhostField] public SoulID soulId;
    }
}
