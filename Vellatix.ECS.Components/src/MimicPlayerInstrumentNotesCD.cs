/*
 * Replicated ECS component with two bool flags and a float pitch, all three synchronized to
 * clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct MimicPlayerInstrumentNotesCD : IComponentData
    {
        [GhostField] public bool playerHoldingInstrumentExists;
        [GhostField] public bool isPlayingNotes;
        [GhostField] public float pitch;
    }
}
