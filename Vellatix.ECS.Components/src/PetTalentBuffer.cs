/*
 * Dynamic buffer element pairing a PetTalent with an int points value, each entry replicated.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PetTalentBuffer : IBufferElementData
    {
        [GhostField] public PetTalent petTalentID;
        [GhostField] public int points;
    }
}
