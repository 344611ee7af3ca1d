/*
 * Replicated ECS component storing a single int counter, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct MealsEatenCD : IComponentData
    {
        [GhostField] public int Value;
    }
}
