/*
 * Replicated ECS component with two int amounts, damage and tileDamage, both synchronized by
 * Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct MortarProjectileDamageEffectCD : IComponentData
    {
        [GhostField] public int damage;
        [GhostField] public int tileDamage;
    }
}
