/*
 * Replicated whole-number coin count, sent to every client.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct CoinAmountCD : IComponentData
    {
        [GhostField] public int Value;
    }
}
