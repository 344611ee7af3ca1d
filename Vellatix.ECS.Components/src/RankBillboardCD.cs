/*
 * Empty ECS tag component with no replicated fields, so only whether an entity has it can be
 * queried.
 */
using Unity.Entities;

namespace Vellatix.ECS.Components
{
    public struct RankBillboardCD : IComponentData
    {
    }
}
