/*
 * Replicated ECS component pairing a float with an int index, both synchronized by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct MinionOrbitPosCD : IComponentData
    {
        [GhostField] public float smoothIndex;
        [GhostField] public int index;
    }
}
