using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Crafting progress; timeLeftToCraft is sent rounded to a whole number.</summary>
    public struct CraftingCD : IComponentData
    {
        [GhostField] public int currentlyCraftingIndex;
        [GhostField] public float timeLeftToCraft;
    }
}
