/*
 * Registers network serialization settings for four animation buffer component types with Unity
 * NetCode when the system is created, then turns the system off. OnCreate reads the
 * GhostComponentSerializerCollectionData singleton and adds one ComponentTypeSerializationStrategy
 * per type. It then adds serializer state for the two types whose prefab type is All.
 * UpdateFunction lazily fetches a Burst function pointer for __codegen__OnUpdate. Two load-time
 * hooks register the system type with SystemBaseRegistry and force UpdateFunction's static setup
 * to run early.
 */
using System;
using AOT;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode;
using UnityEngine;

namespace Animation.Components.Generated
{
    [UpdateInGroup(typeof(GhostComponentSerializerCollectionSystemGroup))]
    [CreateAfter(typeof(GhostComponentSerializerCollectionSystemGroup))]
    [CreateBefore(typeof(DefaultVariantSystemGroup))]
    [BakingVersion(true)]
    [BurstCompile]
    public partial struct GhostComponentSerializerRegistrationSystem : ISystem, IGhostComponentSerializerRegistration
    {
        /// <summary>
        /// The CreateAfter and CreateBefore attributes place this creation after
        /// GhostComponentSerializerCollectionSystemGroup and before DefaultVariantSystemGroup, so
        /// the registrations here exist before variant systems are created.
        /// </summary>
        public void OnCreate(ref SystemState state)
        {
            // GetSingletonRW throws unless exactly one entity has
            // GhostComponentSerializerCollectionData. The using declaration disposes the query
            // when OnCreate returns.
            using var query = state.EntityManager.CreateEntityQuery(new EntityQueryBuilder(Allocator.Temp).WithAllRW<GhostComponentSerializerCollectionData>());
            var collectionData = query.GetSingletonRW<GhostComponentSerializerCollectionData>();
            // Binding by ref means the Add calls below change the singleton's stored data, not a
            // local copy.
            ref var data = ref collectionData.ValueRW;
            var typeStrategy = new ComponentTypeSerializationStrategy();
            // The one local is rebuilt in full before each AddSerializationStrategy call, so each
            // call gets only one component's settings. Every strategy here marks itself as the
            // default serializer and targets all clients.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AnimationBuffer",
                Component = ComponentType.ReadWrite<AnimationBuffer>(),
                Hash = 10498749032209275228,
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
            // The four strategies are added in the order AnimationBuffer, AnimationBufferPointer,
            // LocalAnimationBuffer, then LocalAnimationBufferPointer.
            data.AddSerializationStrategy(ref typeStrategy);
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "AnimationBufferPointer",
                Component = ComponentType.ReadWrite<AnimationBufferPointer>(),
                Hash = 8546127944632662382,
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
            // The Local types use GhostPrefabType.Client, so they are present only on
            // client-side prefabs. The first two types use All and are present on server and
            // client prefabs alike.
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "LocalAnimationBuffer",
                Component = ComponentType.ReadWrite<LocalAnimationBuffer>(),
                Hash = 153983586607298010,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.Client,
                SendTypeOptimization = GhostSendType.AllClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            typeStrategy = new ComponentTypeSerializationStrategy()
            {
                DisplayName = "LocalAnimationBufferPointer",
                Component = ComponentType.ReadWrite<LocalAnimationBufferPointer>(),
                Hash = 12874524162375643580,
                SelfIndex = -1,
                SerializerIndex = -1,
                PrefabType = GhostPrefabType.Client,
                SendTypeOptimization = GhostSendType.AllClients,
                SendForChildEntities = 0,
                IsDefaultSerializer = 1,
                IsInputComponent = 0,
                IsInputBuffer = 0,
                IsTestVariant = 0,
                HasDontSupportPrefabOverridesAttribute = 0
            };
            data.AddSerializationStrategy(ref typeStrategy);
            // Serializer state is added only for AnimationBuffer and AnimationBufferPointer. The
            // two Local types get strategies above but no serializer here.
            data.AddSerializer(AnimationBufferGhostComponentSerializer.GetState(ref state));
            data.AddSerializer(AnimationBufferPointerGhostComponentSerializer.GetState(ref state));
        }
        /// <summary>
        /// The delegate's (IntPtr, IntPtr) signature matches __codegen__OnUpdate, and its type
        /// handle is passed when the function pointer is requested.
        /// </summary>
        public delegate void UpdateFunctionDelegate(IntPtr self, IntPtr state);
        [BurstCompile]
        public void OnUpdate(ref SystemState state)
        {
            // Registration happens entirely in OnCreate. Disabling here means this body runs at
            // most once unless something enables the system again.
            state.Enabled = false;
        }
        [BurstCompile]
        [MonoPInvokeCallback(typeof(SystemBaseDelegates.Function))]
        internal static void __codegen__OnUpdate(IntPtr self, IntPtr state) => UpdateFunction.Invoke(self, state);
        internal static partial class UpdateFunction
        {
            /// <summary>
            /// A zero value means the pointer has not been fetched yet. After the first fetch it is
            /// cached for later calls.
            /// </summary>
            static IntPtr Pointer;
            /// <summary>
            /// Set by Constructor from the static constructor, then passed to
            /// GetILPPMethodFunctionPointer2 when the pointer is first requested.
            /// </summary>
            static IntPtr DeferredCompilation;
            /// <summary>
            /// BurstDiscard strips this method from Burst-compiled code, so the lookup and caching
            /// run only in managed execution.
            /// </summary>
            [BurstDiscard]
            static unsafe void GetFunctionPointerDiscard(ref IntPtr ptr)
            {
                if (Pointer == (IntPtr)0)
                {
                    // Reflection finds __codegen__OnUpdate under any visibility and either
                    // instance or static binding, matching the exact (IntPtr, IntPtr) parameter
                    // list.
                    Pointer = (IntPtr)BurstCompiler.GetILPPMethodFunctionPointer2(DeferredCompilation, typeof(GhostComponentSerializerRegistrationSystem).GetMethod("__codegen__OnUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(IntPtr), typeof(IntPtr) }, null).MethodHandle, typeof(GhostComponentSerializerRegistrationSystem.UpdateFunctionDelegate).TypeHandle);
                }
                ptr = Pointer;
            }
            static IntPtr GetFunctionPointer()
            {
                // Starts at zero, so under Burst, where the discard call is removed,
                // GetFunctionPointer returns zero.
                IntPtr ptr = (IntPtr)0;
                GetFunctionPointerDiscard(ref ptr);
                return ptr;
            }
            public static void Constructor()
            {
                DeferredCompilation = BurstCompiler.CompileILPPMethod2(typeof(GhostComponentSerializerRegistrationSystem).GetMethod("__codegen__OnUpdate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(IntPtr), typeof(IntPtr) }, null).MethodHandle);
            }
            /// <summary>
            /// The body is empty. A call to it still makes the runtime run the static constructor
            /// first, which starts compilation.
            /// </summary>
            public static void Initialize()
            {
            }
            /// <summary>
            /// An explicit static constructor runs once, before the first access to any static
            /// member of UpdateFunction.
            /// </summary>
            static UpdateFunction()
            {
                Constructor();
            }
        }
    }
}

[BurstCompile]
internal class __UnmanagedPostProcessorOutput__4881443571795947827
{
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
    public static void EarlyInit()
    {
        unsafe
        {
            {
                // Registers the unmanaged system under its type and a 64-bit Burst type hash. It
                // supplies the OnCreate and OnUpdate entry points, passes null for the four
                // remaining callbacks, and gives the full type name as an ISystem.
                SystemBaseRegistry.AddUnmanagedSystemType(
                    typeof(global::Animation.Components.Generated.GhostComponentSerializerRegistrationSystem),
                    BurstRuntime.GetHashCode64<global::Animation.Components.Generated.GhostComponentSerializerRegistrationSystem>(),
                    Animation.Components.Generated.GhostComponentSerializerRegistrationSystem.__codegen__OnCreate,
                    Animation.Components.Generated.GhostComponentSerializerRegistrationSystem.__codegen__OnUpdate,
                    null,
                    null,
                    null,
                    null,
                    "Animation.Components.Generated.GhostComponentSerializerRegistrationSystem",
                    SystemType.ISystem
                );
            }
        }
    }
}

internal static class UpdateFunctionInitializer
{
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
    private static void Initialize()
    {
        // Called after assemblies load so that UpdateFunction's static constructor, and with it
        // the OnUpdate compilation request, runs before the system's first update.
        Animation.Components.Generated.GhostComponentSerializerRegistrationSystem.UpdateFunction.Initialize();
    }
}
