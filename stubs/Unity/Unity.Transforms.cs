// Stand-in for Unity.Transforms: the translation component the project's serializer replicates.
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Transforms
{
    public struct Translation : IComponentData
    {
        public float3 Value;
    }
}
