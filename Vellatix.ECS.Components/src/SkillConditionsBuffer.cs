/*
 * Dynamic buffer element wrapping one ConditionData value, with each entry synchronized to
 * clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct SkillConditionsBuffer : IBufferElementData
    {
        [GhostField] public ConditionData conditionData;
    }
}
