/*
 * Replicated ECS component pairing a GiantCicadaBossInternalState value with a reference to a
 * second entity, both synchronized to clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct GiantCicadaBossCD : IComponentData
    {
        [GhostField] public GiantCicadaBossInternalState internalState;
        [GhostField] public Entity weakSpotEntity;
    }
}
