using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    /// <summary>Progress of the melody that affects this object when played.</summary>
    public struct AffectObjectWhenMelodyPlayedCD : IComponentData
    {
        [GhostField] public int melodyProgress;
        [GhostField] public int scale;
        [GhostField] public bool playerHoldingInstrumentExists;
        [GhostField] public MelodyID melodyID;
        [GhostField] public LifespanTimer timer;
        [GhostField] public int humIndex;
    }
}
