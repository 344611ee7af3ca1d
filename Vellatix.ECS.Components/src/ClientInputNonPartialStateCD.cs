/*
 * Replicated bool telling whether interact is currently held down.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct ClientInputNonPartialStateCD : IComponentData
    {
        [GhostField] public bool interactHeldDown;
    }
}
