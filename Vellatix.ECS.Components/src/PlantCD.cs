/*
 * Replicated ECS component storing one int count, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PlantCD : IComponentData
    {
        [GhostField] public int numberOfPlantsToDrop;
    }
}
