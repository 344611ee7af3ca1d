/*
 * Dynamic buffer element holding one byte value, with each entry synchronized to clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PlacementSizeByEquipmentTypeBuffer : IBufferElementData
    {
        [GhostField] public byte sizeVariationToPlace;
    }
}
