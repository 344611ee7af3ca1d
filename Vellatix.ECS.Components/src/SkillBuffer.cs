/*
 * Dynamic buffer element holding one int value, with each entry synchronized to clients.
 */
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components
{
    public struct SkillBuffer : IBufferElementData
    {
        [GhostField] public int Value;
    }
}
