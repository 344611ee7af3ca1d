// Stand-in for Unity.Transforms: the position component, whose value ghosts replicate.
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Unity.Transforms
{
    public struct Translation : IComponentData
    {
        [GhostField] public float3 Value;
    }
}
