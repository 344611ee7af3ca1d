/*
 * Replicated bool that marks breeding as disabled when it is true.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct BreedToggleCD : IComponentData
    {
        [GhostField] public bool breedingDisabled;
    }
}
