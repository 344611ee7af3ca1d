/*
 * Replicated ECS component storing one PaintableColor value, synchronized to clients by Netcode.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct PaintableObjectCD : IComponentData
    {
        [GhostField] public PaintableColor color;
    }
}
