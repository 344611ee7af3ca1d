// Stand-in for NetCode's collection of ghost component serializers: the registration systems add
// their serialization strategies and serializer states to a singleton that the collection group
// creates when a world is built; the replication reads the states from it.
using System.Collections.Generic;
using Unity.Entities;
using Unity.NetCode.LowLevel.Unsafe;

namespace Unity.NetCode
{
    // Marks the systems that register serializers.
    public interface IGhostComponentSerializerRegistration
    {
    }

    public struct ComponentTypeSerializationStrategy
    {
        public string DisplayName;
        public ComponentType Component;
        public ulong Hash;
        public int SelfIndex;
        public int SerializerIndex;
        public GhostPrefabType PrefabType;
        public GhostSendType SendTypeOptimization;
        public byte SendForChildEntities;
        public byte IsDefaultSerializer;
        public byte IsInputComponent;
        public byte IsInputBuffer;
        public byte IsTestVariant;
        public byte HasDontSupportPrefabOverridesAttribute;
    }

    public struct GhostComponentSerializerCollectionData : IComponentData
    {
        public List<ComponentTypeSerializationStrategy> SerializationStrategies;
        public List<GhostComponentSerializer.State> Serializers;

        public void AddSerializationStrategy(ref ComponentTypeSerializationStrategy strategy) => SerializationStrategies.Add(strategy);
        public void AddSerializer(GhostComponentSerializer.State state) => Serializers.Add(state);
    }

    [UpdateInGroup(typeof(InitializationSystemGroup))]
    public class GhostComponentSerializerCollectionSystemGroup : ComponentSystemGroup
    {
        protected internal override void OnCreate()
        {
            EntityManager.AddComponentData(EntityManager.CreateEntity(), new GhostComponentSerializerCollectionData
            {
                SerializationStrategies = new List<ComponentTypeSerializationStrategy>(),
                Serializers = new List<GhostComponentSerializer.State>()
            });
        }
    }

    [UpdateInGroup(typeof(GhostComponentSerializerCollectionSystemGroup))]
    public class DefaultVariantSystemGroup : ComponentSystemGroup
    {
    }
}
