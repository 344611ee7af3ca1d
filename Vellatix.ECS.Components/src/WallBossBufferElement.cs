/*
 * Dynamic buffer element pairing an Entity reference with an int segment number, each entry
 * replicated.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct WallBossBufferElement : IBufferElementData
    {
        [GhostField] public Entity wallBoss;
        [GhostField] public int segmentNumber;
    }
}
