/*
 * Data-free tag with no ghost fields, so nothing of it replicates.
 */
using Unity.Entities;

namespace Vellatix.ECS.Components
{
    public struct AvatarPingBillboardTag : IComponentData
    {
    }
}
