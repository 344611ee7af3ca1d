using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>One entity healing this one, and how much per second.</summary>
    public struct IsBeingBeHealedByOtherEntitiesBuffer : IBufferElementData
    {
        [GhostField] public int amountPerSecond;
        [GhostField] public Entity entityHealing;
    }
}
