/*
 * Replicated ECS component holding two independent bool flags, both synchronized by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct MapMarkerActivatedCD : IComponentData
    {
        [GhostField] public bool Value;
        [GhostField] public bool Hidden;
    }
}
