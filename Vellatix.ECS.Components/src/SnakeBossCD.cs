/*
 * SnakeBossCD holds three GhostField members, which SnakeBossCDGhostComponentSerializer copies,
 * delta-encodes and restores.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct SnakeBossCD : IComponentData
    {
        [GhostField] public int internalState;
        [GhostField] public float projectileCooldownTimer;
        [GhostField] public bool isAboveWater;
    }
}
