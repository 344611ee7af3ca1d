/*
 * Registers ghost serialization for this assembly's replicated components into the one
 * GhostComponentSerializerCollectionData entity when the system is created. The attributes create
 * the system right after GhostComponentSerializerCollectionSystemGroup, because OnCreate reads
 * that group's singleton. They also create it before DefaultVariantSystemGroup, so the strategies
 * already exist when default variants are chosen. OnCreate first adds one
 * ComponentTypeSerializationStrategy per component. It then adds one serializer per component, in
 * the same order, and each serializer is matched to its strategy by component type. OnUpdate does
 * no work and switches the system off, so registration happens once per world.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode;

namespace Vellatix.ECS.Components.Generated
{
    [UpdateInGroup(typeof(GhostComponentSerializerCollectionSystemGroup))]
    [CreateAfter(typeof(GhostComponentSerializerCollectionSystemGroup))]
    [CreateBefore(typeof(DefaultVariantSystemGroup))]
    [BakingVersion(true)]
    [BurstCompile]
    public partial struct GhostComponentSerializerRegistrationSystem : ISystem, IGhostComponentSerializerRegistration
    {
        /// <summary>
        /// Every strategy below shares the same settings; only DisplayName, Component, Hash and
        /// SendTypeOptimization differ. A new replicated component therefore needs both a strategy
        /// block and a matching AddSerializer call. The existing entries keep ordinal order by
        /// name, and a new pair should go in that same place in both lists. If the singleton lookup
        /// throws, nothing below runs, and none of these components gets registered.
        /// </summary>
        public void OnCreate(ref SystemState state)
        {
            // The query asks for write access because strategies and serializers are appended to
            // the collection. The using declaration disposes the query when OnCreate returns.
            using var query = state.EntityManager.CreateEntityQuery(new EntityQueryBuilder(Allocator.Temp).WithAllRW<GhostComponentSerializerCollectionData>());
            // GetSingletonRW throws unless exactly one entity matches. CreateAfter on the
            // collection group makes sure that group is created before this system.
            var collectionData = query.GetSingletonRW<GhostComponentSerializerCollectionData>();
            // data is a ref into the singleton component, so every addition below acts on the
            // stored collection itself rather than on a local copy.
            ref var data = ref collectionData.ValueRW;
            // One strategy variable is reused for every component, and each block assigns a fresh
            // initializer, so no field carries over. SelfIndex and SerializerIndex start at -1,
            // meaning not yet assigned; the collection fills them in when the strategy, and later
            // its serializer, are added. PrefabType All keeps the component on server, predicted
            // and interpolated prefabs. SendForChildEntities 0 leaves it unsent on child entities.
            // IsDefaultSerializer 1 makes this the variant used when no other is picked, and the
            // input and test flags are off. AddForceToNearbyEntitiesCD carries a single bool, sent
            // to every client.
            var typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AddForceToNearbyEntitiesCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AddForceToNearbyEntitiesCD>(),
                Hash = 1562778582758447388,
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
            // The strategy is passed by ref because the method requires it; the next block assigns
            // a new struct, so this value is not reused.
            data.AddSerializationStrategy(ref typeStrategy);
            // AffectObjectWhenMelodyPlayedCD has six ghost fields, including MelodyID and
            // LifespanTimer values. This one strategy covers all six; there is none per field.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AffectObjectWhenMelodyPlayedCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AffectObjectWhenMelodyPlayedCD>(),
                Hash = 10617038374702508636,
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
            // This is the first of six strategies sent only to clients that predict the ghost.
            // AffectedByAcidConditionCD has no fields, so only its replicated enabled bit travels.
            // Ordinal order puts it after AffectObjectWhenMelodyPlayedCD because 'O' (79) sorts
            // before 'e' (101).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AffectedByAcidConditionCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AffectedByAcidConditionCD>(),
                Hash = 1930054017770662420,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.OnlyPredictedClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // Being OnlyPredictedClients, this condition reaches only clients that predict the
            // ghost. Interpolating clients get neither its enabled bit nor previousVelocity.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AffectedBySlipperyMovementConditionCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AffectedBySlipperyMovementConditionCD>(),
                Hash = 12232487728859413436,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.OnlyPredictedClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // AuraDistanceOverrideCD's float distance goes to all clients, interpolating ones
            // included, unlike the two condition strategies just before it.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AuraDistanceOverrideCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AuraDistanceOverrideCD>(),
                Hash = 7129921742483603506,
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
            // AuthorCD serializes a FixedString64Bytes, so the text it sends is bounded by that
            // fixed capacity.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AuthorCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.AuthorCD>(),
                Hash = 8615319743201194260,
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
            // BossStatueCD's two bools and its electricityLoadUpTimer float are all carried by
            // this single default-variant strategy.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "BossStatueCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.BossStatueCD>(),
                Hash = 14058513593979196412,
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
            // BreedToggleCD holds just the breedingDisabled bool, yet it still needs its own
            // strategy and serializer pair like every larger component.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "BreedToggleCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.BreedToggleCD>(),
                Hash = 1656235020325864606,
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
            // This is the third OnlyPredictedClients strategy. BurningConditionCD, like the acid
            // condition, is a field-free enableable component whose only replicated state is its
            // enabled bit.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "BurningConditionCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.BurningConditionCD>(),
                Hash = 3096236970127480626,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.OnlyPredictedClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // IsInputComponent is 0, so ClientInputNonPartialStateCD's interactHeldDown replicates
            // as ordinary ghost state to every client, not as command input.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "ClientInputNonPartialStateCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.ClientInputNonPartialStateCD>(),
                Hash = 3668100732541086090,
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
            // CoinAmountCD's int Value replicates to every client, including clients that only
            // interpolate the ghost.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "CoinAmountCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.CoinAmountCD>(),
                Hash = 12773381857523351132,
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
            // CollectedSoulsBuffer is an IBufferElementData type, so this ComponentType stands for
            // the whole dynamic buffer, and each element's soulId is replicated.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "CollectedSoulsBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.CollectedSoulsBuffer>(),
                Hash = 14350229661943542702,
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
            // CoreBossSpawnCD's one ghost field is a CoreBossSpawnState value; it is registered
            // for all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "CoreBossSpawnCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.CoreBossSpawnCD>(),
                Hash = 5764182462250466660,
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
            // CraftingCD's currentlyCraftingIndex and timeLeftToCraft both ride on this one
            // strategy rather than on one entry per field.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "CraftingCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.CraftingCD>(),
                Hash = 8953330621608848126,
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
            // DealDamageToCrittersCD sends squashBugs and the float2 lastDamagePos together, to
            // every client.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "DealDamageToCrittersCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.DealDamageToCrittersCD>(),
                Hash = 17900646383726562482,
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
            // DescriptionBuffer holds one byte per element, so a description replicates element by
            // element, and a longer text means more elements to send.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "DescriptionBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.DescriptionBuffer>(),
                Hash = 8598399910666876508,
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
            // DestroyTimerCD wraps a single TickTimer ghost field and is registered for all
            // clients with the shared settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "DestroyTimerCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.DestroyTimerCD>(),
                Hash = 15793146406437367124,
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
            // DigStateCD belongs to the PlayerState namespace, not Vellatix.ECS.Components, hence
            // the global::PlayerState qualifier. It is still registered in this same collection.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "DigStateCD",
                Component = ComponentType.ReadWrite<global::PlayerState.DigStateCD>(),
                Hash = 12655483319173172252,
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
            // DirectionCD's float3 direction replicates to every client through its default
            // serializer.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "DirectionCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.DirectionCD>(),
                Hash = 10320789623338086868,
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
            // DisablePhysicsCD replicates only its enabled bit, like the condition tags, but uses
            // AllClients, so interpolating clients receive that bit too.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "DisablePhysicsCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.DisablePhysicsCD>(),
                Hash = 7900750979391449980,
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
            // EffectiveVelocityCD's float2 Value goes to all clients; it is the last shown
            // component before the E entries that follow.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "EffectiveVelocityCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.EffectiveVelocityCD>(),
                Hash = 1124623906377178334,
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
            // EnemyStagesStateCD takes the shared default settings. Its serializer type must exist
            // for the matching AddSerializer call to compile.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "EnemyStagesStateCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.EnemyStagesStateCD>(),
                Hash = 4980240847395292190,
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
            // EntityDestroyedCD goes to all clients as the default variant, placed by ordinal
            // order between EnemyStagesStateCD and EventTerminalCD.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "EntityDestroyedCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.EntityDestroyedCD>(),
                Hash = 3411252084564116402,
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
            // EventTerminalCD is registered with the same settings as its neighbours and paired
            // with its serializer in the second list.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "EventTerminalCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.EventTerminalCD>(),
                Hash = 13454551255532132658,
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
            // EventTerminalElectricityEntityBuffer comes after EventTerminalCD in ordinal order
            // because the shared prefix "EventTerminal" is followed by 'E' (69), which sorts after
            // 'C' (67).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "EventTerminalElectricityEntityBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.EventTerminalElectricityEntityBuffer>(),
                Hash = 14507241739624159892,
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
            // FlattenStateCD, like DigStateCD, comes from the PlayerState namespace. Its position
            // and timer fields go to every client.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "FlattenStateCD",
                Component = ComponentType.ReadWrite<global::PlayerState.FlattenStateCD>(),
                Hash = 5351481367168434148,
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
            // GiantCicadaBossCD takes the shared default settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "GiantCicadaBossCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.GiantCicadaBossCD>(),
                Hash = 6577423328010557572,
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
            // GiantCicadaBossHasAppearedCD sorts after GiantCicadaBossCD because 'H' (72) follows
            // 'C' (67) at the first differing character.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "GiantCicadaBossHasAppearedCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.GiantCicadaBossHasAppearedCD>(),
                Hash = 4396088225339493436,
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
            // GodModeCD is registered for all clients; SendForChildEntities 0 means the component
            // is not sent when it sits on a ghost's child entity.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "GodModeCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.GodModeCD>(),
                Hash = 10064792719405038940,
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
            // HardcoreCD keeps PrefabType All, so it stays on server, predicted and interpolated
            // prefabs alike.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "HardcoreCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.HardcoreCD>(),
                Hash = 6071832970903292778,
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
            // HealNearbyEntitiesCD goes to all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "HealNearbyEntitiesCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.HealNearbyEntitiesCD>(),
                Hash = 294196214463098750,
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
            // HealOtherEntityStateCD sorts after HealNearbyEntitiesCD because 'O' (79) follows 'N'
            // (78).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "HealOtherEntityStateCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.HealOtherEntityStateCD>(),
                Hash = 11129861896131606578,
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
            // HydraBossBuriedCombatStateCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "HydraBossBuriedCombatStateCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.HydraBossBuriedCombatStateCD>(),
                Hash = 17440102543421045148,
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
            // HydraBossVulnerableEntityCD follows the buried-combat entry because 'V' (86) sorts
            // after 'B' (66).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "HydraBossVulnerableEntityCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.HydraBossVulnerableEntityCD>(),
                Hash = 16493414504716922666,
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
            // ImmuneToDamageCD is registered for all clients with IsDefaultSerializer 1, so no
            // variant choice is needed for it.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "ImmuneToDamageCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.ImmuneToDamageCD>(),
                Hash = 3183306690708524828,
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
            // IndestructibleCD takes the shared default settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "IndestructibleCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.IndestructibleCD>(),
                Hash = 3859438310400743396,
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
            // InfectedWithMoldConditionCD is the fourth condition limited to predicting clients;
            // interpolating clients receive none of its data.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "InfectedWithMoldConditionCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.InfectedWithMoldConditionCD>(),
                Hash = 6099367491256488284,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.OnlyPredictedClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // IsBeingBeHealedByOtherEntitiesBuffer is the fifth OnlyPredictedClients entry. The
            // name is used exactly as declared, since DisplayName, Component and the serializer
            // type must all agree.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "IsBeingBeHealedByOtherEntitiesBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.IsBeingBeHealedByOtherEntitiesBuffer>(),
                Hash = 10129430979267741102,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.OnlyPredictedClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // IsCloneCD returns to AllClients delivery with the shared settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "IsCloneCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.IsCloneCD>(),
                Hash = 202638882688084924,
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
            // IsHabitableIdolCD is registered for all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "IsHabitableIdolCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.IsHabitableIdolCD>(),
                Hash = 4558448324989612754,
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
            // LastDamageTakenTimeCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "LastDamageTakenTimeCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.LastDamageTakenTimeCD>(),
                Hash = 7949055829496435388,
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
            // LockedObjectsBuffer is registered for all clients with the shared settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "LockedObjectsBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.LockedObjectsBuffer>(),
                Hash = 7798214124692206036,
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
            // MapMarkerActivatedCD goes to every client as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "MapMarkerActivatedCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.MapMarkerActivatedCD>(),
                Hash = 14152030772442050196,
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
            // MealsEatenCD takes the shared default settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "MealsEatenCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.MealsEatenCD>(),
                Hash = 15098444372972442260,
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
            // MerchantCD is registered for all clients with prefab overrides allowed, since
            // HasDontSupportPrefabOverridesAttribute is 0.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "MerchantCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.MerchantCD>(),
                Hash = 16987413652775458558,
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
            // MimicPlayerInstrumentNotesCD sorts after MerchantCD because 'i' (105) follows 'e'
            // (101).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "MimicPlayerInstrumentNotesCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.MimicPlayerInstrumentNotesCD>(),
                Hash = 16867038773843849070,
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
            // MinionOrbitCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "MinionOrbitCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.MinionOrbitCD>(),
                Hash = 1854248353822131730,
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
            // MinionOrbitPosCD comes right after MinionOrbitCD because the longer name shares the
            // whole shorter one as a prefix.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "MinionOrbitPosCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.MinionOrbitPosCD>(),
                Hash = 13246664534886154602,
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
            // MortarProjectileDamageEffectCD is registered for all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "MortarProjectileDamageEffectCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.MortarProjectileDamageEffectCD>(),
                Hash = 11363529822092469982,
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
            // NameCD takes the shared default settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "NameCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.NameCD>(),
                Hash = 7568045238184304764,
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
            // ObjectDataCD is registered for all clients.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "ObjectDataCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.ObjectDataCD>(),
                Hash = 1383164420162703380,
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
            // OctopusBossHasAppearedCD follows ObjectDataCD because 'c' (99) sorts after 'b' (98).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "OctopusBossHasAppearedCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.OctopusBossHasAppearedCD>(),
                Hash = 5414740215644188690,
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
            // OwnerReferenceCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "OwnerReferenceCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.OwnerReferenceCD>(),
                Hash = 10986604678012520574,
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
            // PaintableObjectCD is registered for all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PaintableObjectCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PaintableObjectCD>(),
                Hash = 15707820797129997140,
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
            // PetOwnerCD takes the shared default settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PetOwnerCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PetOwnerCD>(),
                Hash = 5764019343390999986,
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
            // PetTalentBuffer sorts after PetOwnerCD because 'T' (84) follows 'O' (79).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PetTalentBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PetTalentBuffer>(),
                Hash = 1574828006749056306,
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
            // PhaseTransitionStateCD is registered for all clients.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PhaseTransitionStateCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PhaseTransitionStateCD>(),
                Hash = 11380539972314453404,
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
            // PiercingProjectileCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PiercingProjectileCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PiercingProjectileCD>(),
                Hash = 17259081973800386322,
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
            // PlacementSizeByEquipmentTypeBuffer comes before PlantCD because 'c' (99) sorts
            // before 'n' (110).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PlacementSizeByEquipmentTypeBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PlacementSizeByEquipmentTypeBuffer>(),
                Hash = 6309633034768992302,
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
            // PlantCD is registered for all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PlantCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PlantCD>(),
                Hash = 11263914152451907580,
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
            // PlayerAttackCooldownCD takes the shared default settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PlayerAttackCooldownCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PlayerAttackCooldownCD>(),
                Hash = 17194995914115946526,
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
            // PlayerChainTargetsBuffer follows PlayerAttackCooldownCD because 'C' (67) sorts after
            // 'A' (65).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "PlayerChainTargetsBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.PlayerChainTargetsBuffer>(),
                Hash = 4966201126584855380,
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
            // QuickSwapTorchCD is registered for all clients.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "QuickSwapTorchCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.QuickSwapTorchCD>(),
                Hash = 1114541113094648990,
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
            // RadioActiveConditionCD is the sixth and last entry sent only to predicting clients;
            // from here on every strategy uses AllClients.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "RadioActiveConditionCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.RadioActiveConditionCD>(),
                Hash = 15558747727907830526,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.All,
                SendTypeOptimization = GhostSendType.OnlyPredictedClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // RandomCD is declared in the global namespace, hence global::RandomCD without a
            // namespace prefix. Its state still replicates to every client.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "RandomCD",
                Component = ComponentType.ReadWrite<global::RandomCD>(),
                Hash = 4866921120802415812,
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
            // ScarabBossChargeStateCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "ScarabBossChargeStateCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.ScarabBossChargeStateCD>(),
                Hash = 2355749195047841586,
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
            // ScarabBossHasAppearedCD sorts after the charge-state entry because 'H' (72) follows
            // 'C' (67).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "ScarabBossHasAppearedCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.ScarabBossHasAppearedCD>(),
                Hash = 17011097848124331900,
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
            // ShieldCD is registered for all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "ShieldCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.ShieldCD>(),
                Hash = 1624404400857247804,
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
            // SkillBuffer takes the shared default settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "SkillBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.SkillBuffer>(),
                Hash = 17932977263794099566,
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
            // SkillConditionsBuffer comes after SkillBuffer because 'C' (67) sorts after 'B' (66).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "SkillConditionsBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.SkillConditionsBuffer>(),
                Hash = 14368240414425891550,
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
            // SkillTalentConditionsBuffer follows SkillConditionsBuffer because 'T' (84) sorts
            // after 'C' (67).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "SkillTalentConditionsBuffer",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.SkillTalentConditionsBuffer>(),
                Hash = 14420477230516760498,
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
            // SnakeBossCD is registered for all clients.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "SnakeBossCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.SnakeBossCD>(),
                Hash = 11811076192434693660,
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
            // SnakeSegmentCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "SnakeSegmentCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.SnakeSegmentCD>(),
                Hash = 5412944472995960732,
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
            // TileDamageTagCD is registered for all clients as the default variant.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "TileDamageTagCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.TileDamageTagCD>(),
                Hash = 11208200761862650772,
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
            // Translation is Unity.Transforms' own component, registered here beside the project's
            // types with the same default settings and AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "Translation",
                Component = ComponentType.ReadWrite<global::Unity.Transforms.Translation>(),
                Hash = 1185573726043932634,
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
            // UIActionsCD takes the shared default settings.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "UIActionsCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.UIActionsCD>(),
                Hash = 9982725921302846332,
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
            // VulnerableStateCD is registered for all clients.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "VulnerableStateCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.VulnerableStateCD>(),
                Hash = 15523860251389594884,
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
            // WallBossBufferElement comes first of the three WallBoss entries because 'B' (66)
            // sorts before 'H' (72).
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "WallBossBufferElement",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.WallBossBufferElement>(),
                Hash = 15644665462564189486,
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
            // WallBossHeadCD takes the shared settings with AllClients delivery.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "WallBossHeadCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.WallBossHeadCD>(),
                Hash = 15993247530930978388,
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
            // WallBossHeadRefCD is the last strategy. Its serializer is the last AddSerializer
            // call, so the two lists end together.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "WallBossHeadRefCD",
                Component = ComponentType.ReadWrite<global::Vellatix.ECS.Components.WallBossHeadRefCD>(),
                Hash = 13578476701398384382,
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
            // Every strategy is added before any serializer, so each serializer below finds its
            // strategy already in the collection.
            data.AddSerializationStrategy(ref typeStrategy);
            // GetState builds the serializer state from this system's SystemState. AddSerializer
            // attaches it to the strategy for the same component, here the single bool of
            // AddForceToNearbyEntitiesCD.
            data.AddSerializer(AddForceToNearbyEntitiesCDGhostComponentSerializer.GetState(ref state));
            // This serializer covers all six AffectObjectWhenMelodyPlayedCD fields. Removing this
            // call or its strategy alone leaves the other half unpaired.
            data.AddSerializer(AffectObjectWhenMelodyPlayedCDGhostComponentSerializer.GetState(ref state));
            // This serializer writes only the acid condition's enabled bit, and its strategy
            // limits delivery to predicting clients.
            data.AddSerializer(AffectedByAcidConditionCDGhostComponentSerializer.GetState(ref state));
            // This serializer covers both the enabled bit and previousVelocity for the
            // slippery-movement condition.
            data.AddSerializer(AffectedBySlipperyMovementConditionCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends the aura distance float.
            data.AddSerializer(AuraDistanceOverrideCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends AuthorCD's fixed-size string.
            data.AddSerializer(AuthorCDGhostComponentSerializer.GetState(ref state));
            // This serializer covers the statue's two flags and its load-up timer.
            data.AddSerializer(BossStatueCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends BreedToggleCD's single bool.
            data.AddSerializer(BreedToggleCDGhostComponentSerializer.GetState(ref state));
            // This serializer writes only the burning condition's enabled bit, limited to
            // predicting clients.
            data.AddSerializer(BurningConditionCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends interactHeldDown as ordinary ghost data, not as input.
            data.AddSerializer(ClientInputNonPartialStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends CoinAmountCD's int Value.
            data.AddSerializer(CoinAmountCDGhostComponentSerializer.GetState(ref state));
            // This serializer replicates the CollectedSoulsBuffer elements.
            data.AddSerializer(CollectedSoulsBufferGhostComponentSerializer.GetState(ref state));
            // This serializer sends CoreBossSpawnCD's state value.
            data.AddSerializer(CoreBossSpawnCDGhostComponentSerializer.GetState(ref state));
            // This serializer covers both CraftingCD fields.
            data.AddSerializer(CraftingCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends squashBugs together with lastDamagePos.
            data.AddSerializer(DealDamageToCrittersCDGhostComponentSerializer.GetState(ref state));
            // This serializer replicates DescriptionBuffer's byte elements.
            data.AddSerializer(DescriptionBufferGhostComponentSerializer.GetState(ref state));
            // This serializer sends DestroyTimerCD's TickTimer.
            data.AddSerializer(DestroyTimerCDGhostComponentSerializer.GetState(ref state));
            // This serializer handles DigStateCD from the PlayerState namespace; it appears in
            // sorted position, not grouped by namespace.
            data.AddSerializer(DigStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends DirectionCD's float3.
            data.AddSerializer(DirectionCDGhostComponentSerializer.GetState(ref state));
            // This serializer writes DisablePhysicsCD's enabled bit for all clients.
            data.AddSerializer(DisablePhysicsCDGhostComponentSerializer.GetState(ref state));
            // This serializer sends EffectiveVelocityCD's float2.
            data.AddSerializer(EffectiveVelocityCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the EnemyStagesStateCD strategy.
            data.AddSerializer(EnemyStagesStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the EntityDestroyedCD strategy.
            data.AddSerializer(EntityDestroyedCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the EventTerminalCD strategy.
            data.AddSerializer(EventTerminalCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the EventTerminalElectricityEntityBuffer strategy.
            data.AddSerializer(EventTerminalElectricityEntityBufferGhostComponentSerializer.GetState(ref state));
            // This serializer handles FlattenStateCD from the PlayerState namespace.
            data.AddSerializer(FlattenStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the GiantCicadaBossCD strategy.
            data.AddSerializer(GiantCicadaBossCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the GiantCicadaBossHasAppearedCD strategy.
            data.AddSerializer(GiantCicadaBossHasAppearedCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the GodModeCD strategy.
            data.AddSerializer(GodModeCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the HardcoreCD strategy.
            data.AddSerializer(HardcoreCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the HealNearbyEntitiesCD strategy.
            data.AddSerializer(HealNearbyEntitiesCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the HealOtherEntityStateCD strategy.
            data.AddSerializer(HealOtherEntityStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the HydraBossBuriedCombatStateCD strategy.
            data.AddSerializer(HydraBossBuriedCombatStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the HydraBossVulnerableEntityCD strategy.
            data.AddSerializer(HydraBossVulnerableEntityCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the ImmuneToDamageCD strategy.
            data.AddSerializer(ImmuneToDamageCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the IndestructibleCD strategy.
            data.AddSerializer(IndestructibleCDGhostComponentSerializer.GetState(ref state));
            // This serializer handles the mold condition, limited to predicting clients by its
            // strategy.
            data.AddSerializer(InfectedWithMoldConditionCDGhostComponentSerializer.GetState(ref state));
            // This serializer handles IsBeingBeHealedByOtherEntitiesBuffer, also limited to
            // predicting clients.
            data.AddSerializer(IsBeingBeHealedByOtherEntitiesBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the IsCloneCD strategy.
            data.AddSerializer(IsCloneCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the IsHabitableIdolCD strategy.
            data.AddSerializer(IsHabitableIdolCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the LastDamageTakenTimeCD strategy.
            data.AddSerializer(LastDamageTakenTimeCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the LockedObjectsBuffer strategy.
            data.AddSerializer(LockedObjectsBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the MapMarkerActivatedCD strategy.
            data.AddSerializer(MapMarkerActivatedCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the MealsEatenCD strategy.
            data.AddSerializer(MealsEatenCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the MerchantCD strategy.
            data.AddSerializer(MerchantCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the MimicPlayerInstrumentNotesCD strategy.
            data.AddSerializer(MimicPlayerInstrumentNotesCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the MinionOrbitCD strategy.
            data.AddSerializer(MinionOrbitCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the MinionOrbitPosCD strategy.
            data.AddSerializer(MinionOrbitPosCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the MortarProjectileDamageEffectCD strategy.
            data.AddSerializer(MortarProjectileDamageEffectCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the NameCD strategy.
            data.AddSerializer(NameCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the ObjectDataCD strategy.
            data.AddSerializer(ObjectDataCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the OctopusBossHasAppearedCD strategy.
            data.AddSerializer(OctopusBossHasAppearedCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the OwnerReferenceCD strategy.
            data.AddSerializer(OwnerReferenceCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PaintableObjectCD strategy.
            data.AddSerializer(PaintableObjectCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PetOwnerCD strategy.
            data.AddSerializer(PetOwnerCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PetTalentBuffer strategy.
            data.AddSerializer(PetTalentBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PhaseTransitionStateCD strategy.
            data.AddSerializer(PhaseTransitionStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PiercingProjectileCD strategy.
            data.AddSerializer(PiercingProjectileCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PlacementSizeByEquipmentTypeBuffer strategy.
            data.AddSerializer(PlacementSizeByEquipmentTypeBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PlantCD strategy.
            data.AddSerializer(PlantCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PlayerAttackCooldownCD strategy.
            data.AddSerializer(PlayerAttackCooldownCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the PlayerChainTargetsBuffer strategy.
            data.AddSerializer(PlayerChainTargetsBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the QuickSwapTorchCD strategy.
            data.AddSerializer(QuickSwapTorchCDGhostComponentSerializer.GetState(ref state));
            // This serializer handles the radioactive condition, the last one limited to
            // predicting clients.
            data.AddSerializer(RadioActiveConditionCDGhostComponentSerializer.GetState(ref state));
            // This serializer handles the global-namespace RandomCD.
            data.AddSerializer(RandomCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the ScarabBossChargeStateCD strategy.
            data.AddSerializer(ScarabBossChargeStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the ScarabBossHasAppearedCD strategy.
            data.AddSerializer(ScarabBossHasAppearedCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the ShieldCD strategy.
            data.AddSerializer(ShieldCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the SkillBuffer strategy.
            data.AddSerializer(SkillBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the SkillConditionsBuffer strategy.
            data.AddSerializer(SkillConditionsBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the SkillTalentConditionsBuffer strategy.
            data.AddSerializer(SkillTalentConditionsBufferGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the SnakeBossCD strategy.
            data.AddSerializer(SnakeBossCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the SnakeSegmentCD strategy.
            data.AddSerializer(SnakeSegmentCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the TileDamageTagCD strategy.
            data.AddSerializer(TileDamageTagCDGhostComponentSerializer.GetState(ref state));
            // This serializer handles Unity.Transforms' Translation, named by the serializer type
            // TranslationGhostComponentSerializer.
            data.AddSerializer(TranslationGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the UIActionsCD strategy.
            data.AddSerializer(UIActionsCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the VulnerableStateCD strategy.
            data.AddSerializer(VulnerableStateCDGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the WallBossBufferElement strategy.
            data.AddSerializer(WallBossBufferElementGhostComponentSerializer.GetState(ref state));
            // This serializer is paired with the WallBossHeadCD strategy.
            data.AddSerializer(WallBossHeadCDGhostComponentSerializer.GetState(ref state));
            // This last serializer pairs with the last strategy, WallBossHeadRefCD, which leaves
            // 80 strategies and 80 serializers registered in matching order.
            data.AddSerializer(WallBossHeadRefCDGhostComponentSerializer.GetState(ref state));
        }
        /// <summary>
        /// BurstCompile lets this one-time update run under Burst; its only work is to switch the
        /// system off.
        /// </summary>
        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            // Disabling the system on its first update stops the world from updating it again,
            // since all of its work was done in OnCreate.
            state.Enabled = false;
        }
    }
}
