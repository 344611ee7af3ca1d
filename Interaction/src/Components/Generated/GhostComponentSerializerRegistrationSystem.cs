/*
 * Registers serialization for two Interaction components with the ghost serializer collection when
 * the system is created, then switches itself off. OnCreate adds a default strategy for
 * InteractionCooldownCD and then for InteractorCD, followed by the serializer state from each
 * one's GetState. OnUpdate only disables the system.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode;

namespace Interaction.Components.Generated
{
    [UpdateInGroup(typeof(GhostComponentSerializerCollectionSystemGroup))]
    [CreateAfter(typeof(GhostComponentSerializerCollectionSystemGroup))]
    [CreateBefore(typeof(DefaultVariantSystemGroup))]
    [BakingVersion(true)]
    [BurstCompile]
    public partial struct GhostComponentSerializerRegistrationSystem : ISystem, IGhostComponentSerializerRegistration
    {
        public void OnCreate(ref SystemState state)
        {
            // GetSingletonRW throws unless exactly one entity has
            // GhostComponentSerializerCollectionData. The CreateAfter attribute orders this
            // system's creation after that group.
            using var query = state.EntityManager.CreateEntityQuery(new EntityQueryBuilder(Allocator.Temp).WithAllRW<GhostComponentSerializerCollectionData>());
            var collectionData = query.GetSingletonRW<GhostComponentSerializerCollectionData>();
            // Taken by ref, so the additions below go into the singleton itself rather than into a
            // copy.
            ref var data = ref collectionData.ValueRW;
            var typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "InteractionCooldownCD",
                Component = ComponentType.ReadWrite<global::Interaction.InteractionCooldownCD>(),
                Hash = 7776383813045168068,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.AllClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            // Each strategy starts with SelfIndex and SerializerIndex set to -1 and marks itself
            // as the default serializer.
            data.AddSerializationStrategy(ref typeStrategy);
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "InteractorCD",
                Component = ComponentType.ReadWrite<global::Interaction.InteractorCD>(),
                Hash = 14847500600468005460,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.AllClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // Strategies are added first, then one serializer state per component, in the same
            // component order.
            data.AddSerializer(InteractionCooldownCDGhostComponentSerializer.GetState(ref state));
            data.AddSerializer(InteractorCDGhostComponentSerializer.GetState(ref state));
        }
        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            // Disabling the system on its first update stops further OnUpdate calls, so all the
            // work happens once, in OnCreate.
            state.Enabled = false;
        }
    }
}
