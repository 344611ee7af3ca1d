/*
 * One replicated bool, registered below for delivery to all clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct AddForceToNearbyEntitiesCD : IComponentData
    {
        [GhostField] public bool forceDuringActivationIsInactive;
    }
}
