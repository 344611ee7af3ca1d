// Stand-in for Unity.Transforms: the position component that a ghost serializer replicates.
using Unity.Entities;
using Unity.Mathematics;

namespace Unity.Transforms
{
    public struct Translation : IComponentData
    {
        public float3 Value;
    }
}
