// Stand-in for the system side of Unity.Entities: worlds, groups and systems found by reflection,
// filtered by WorldSystemFilter and ordered by their attributes, and SystemAPI working on the
// system that is updating. Everything runs at once on the calling thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Unity.Collections;
using Unity.Core;
using Unity.Jobs;

namespace Unity.Entities
{
    [Flags]
    public enum WorldSystemFilterFlags
    {
        Default = 1,
        Presentation = 2,
        LocalSimulation = 4,
        ServerSimulation = 8,
        ClientSimulation = 16
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class WorldSystemFilterAttribute : Attribute
    {
        public readonly WorldSystemFilterFlags FilterFlags;

        /// <summary>
        /// childDefaultFlags is ignored in this stub, whereas Unity applies it to the group's child
        /// systems that have no WorldSystemFilter of their own.
        /// </summary>
        public WorldSystemFilterAttribute(WorldSystemFilterFlags flags, WorldSystemFilterFlags childDefaultFlags = WorldSystemFilterFlags.Default)
        {
            FilterFlags = flags;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class UpdateInGroupAttribute : Attribute
    {
        public Type GroupType { get; }
        public bool OrderFirst { get; set; }
        public bool OrderLast { get; set; }
        public UpdateInGroupAttribute(Type groupType) { GroupType = groupType; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
    public sealed class UpdateBeforeAttribute : Attribute
    {
        public Type SystemType { get; }
        public UpdateBeforeAttribute(Type systemType) { SystemType = systemType; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
    public sealed class UpdateAfterAttribute : Attribute
    {
        public Type SystemType { get; }
        public UpdateAfterAttribute(Type systemType) { SystemType = systemType; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
    public sealed class CreateBeforeAttribute : Attribute
    {
        public Type SystemType { get; }
        public CreateBeforeAttribute(Type systemType) { SystemType = systemType; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
    public sealed class CreateAfterAttribute : Attribute
    {
        public Type SystemType { get; }
        public CreateAfterAttribute(Type systemType) { SystemType = systemType; }
    }

    // Markers: the stand-in already skips a system whose RequireForUpdate types have no entity.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class RequireMatchingQueriesForUpdateAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class BakingVersionAttribute : Attribute
    {
        public BakingVersionAttribute(bool excludeFromBakingVersion) { }
    }

    public interface ISystem
    {
        void OnCreate(ref SystemState state) { }
        void OnUpdate(ref SystemState state) { }
    }

    public interface ISystemCompilerGenerated
    {
    }

    public struct WorldUnmanaged
    {
        private readonly World world;
        internal WorldUnmanaged(World world) { this.world = world; }
        public TimeData Time => world.Time;
        internal World World => world;
    }

    // One created system, managed or not, with the state passed to its callbacks.
    internal sealed class SystemNode
    {
        public Type Type;
        public World World;
        public ComponentSystemBase Managed;
        public ISystem Unmanaged;
        public bool Enabled = true;
        public readonly List<Type> Requirements = new List<Type>();

        public bool ShouldRun() =>
            Enabled && Requirements.All(t => World.EntityManager.CreateEntityQuery(t).CalculateEntityCount() > 0);

        public void Call(Action<ComponentSystemBase> managedCallback, bool update)
        {
            var previous = SystemState.CurrentNode;
            SystemState.CurrentNode = this;
            try
            {
                var state = new SystemState(this);
                if (Managed != null)
                    managedCallback(Managed);
                else if (update)
                    Unmanaged.OnUpdate(ref state);
                else
                    Unmanaged.OnCreate(ref state);
            }
            finally
            {
                SystemState.CurrentNode = previous;
            }
        }

        public void Update()
        {
            if (ShouldRun())
                Call(m => m.OnUpdate(), update: true);
        }
    }

    public struct SystemState
    {
        [ThreadStatic] internal static SystemNode CurrentNode;
        internal static SystemState Current => CurrentNode != null ? new SystemState(CurrentNode) : throw new InvalidOperationException("no system is updating");

        private readonly SystemNode node;
        internal SystemState(SystemNode node) { this.node = node; }

        /// <summary>
        /// Dependency always reads as a default handle and drops any value set on it, whereas Unity
        /// tracks and combines job handles through this property.
        /// </summary>
        public JobHandle Dependency { get => default; set { } }
        public WorldUnmanaged WorldUnmanaged => node.World.Unmanaged;
        public EntityManager EntityManager => node.World.EntityManager;

        public bool Enabled
        {
            get => node.Enabled;
            set => node.Enabled = value;
        }

        public void RequireForUpdate<T>() => node.Requirements.Add(typeof(T));
    }

    public abstract class ComponentSystemBase
    {
        internal SystemNode Node;

        public EntityManager EntityManager => Node.World.EntityManager;

        protected internal virtual void OnCreate() { }
        protected internal virtual void OnUpdate() { }
    }

    public class ComponentSystemGroup : ComponentSystemBase
    {
        internal readonly List<SystemNode> Children = new List<SystemNode>();

        public ComponentSystemGroup() { }

        // The types of the group's systems in update order.
        public IReadOnlyList<Type> Systems => Children.Select(c => c.Type).ToList();

        protected internal override void OnUpdate()
        {
            foreach (var child in Children.ToArray())
                child.Update();
        }
    }

    public class InitializationSystemGroup : ComponentSystemGroup
    {
    }

    public class SimulationSystemGroup : ComponentSystemGroup
    {
    }

    [WorldSystemFilter(WorldSystemFilterFlags.Presentation)]
    public class PresentationSystemGroup : ComponentSystemGroup
    {
    }

    public class World
    {
        private readonly List<SystemNode> nodes = new List<SystemNode>();
        internal static readonly Type[] RootGroups = { typeof(InitializationSystemGroup), typeof(SimulationSystemGroup), typeof(PresentationSystemGroup) };

        public string Name { get; }
        public EntityManager EntityManager { get; }
        public WorldUnmanaged Unmanaged => new WorldUnmanaged(this);
        public TimeData Time { get; private set; }

        public World(string name, WorldSystemFilterFlags flags)
        {
            Name = name;
            EntityManager = new EntityManager();
        }

        public void SetTime(TimeData time) => Time = time;

        // Creates a world with every system and group of the given assemblies (and of the
        // stand-in) whose WorldSystemFilter matches the world and whose group exists in it.
        public static World Create(string name, WorldSystemFilterFlags flags, params Assembly[] assemblies)
        {
            var world = new World(name, flags);
            var candidates = assemblies.Append(typeof(World).Assembly).Distinct()
                .SelectMany(a => a.GetTypes())
                .Where(t => !t.IsAbstract && !t.ContainsGenericParameters && t != typeof(ComponentSystemGroup) &&
                            (t.IsValueType && typeof(ISystem).IsAssignableFrom(t) ||
                             t.IsClass && typeof(ComponentSystemBase).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
                .Where(t => Matches(t, flags))
                .ToList();
            bool removed = true;
            while (removed)
                removed = candidates.RemoveAll(t => ParentGroup(t) is Type g && !candidates.Contains(g)) > 0;
            foreach (var type in CreationOrder(candidates))
                world.CreateSystem(type);
            foreach (var group in world.nodes.Select(n => n.Managed).OfType<ComponentSystemGroup>())
                SortGroup(group);
            return world;
        }

        private static bool Matches(Type type, WorldSystemFilterFlags worldFlags)
        {
            var flags = type.GetCustomAttribute<WorldSystemFilterAttribute>()?.FilterFlags ?? WorldSystemFilterFlags.Default;
            if ((flags & WorldSystemFilterFlags.Default) != 0)
                flags |= WorldSystemFilterFlags.LocalSimulation | WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation;
            return (flags & worldFlags) != 0;
        }

        private static Type ParentGroup(Type type) =>
            RootGroups.Contains(type) ? null : type.GetCustomAttribute<UpdateInGroupAttribute>()?.GroupType ?? typeof(SimulationSystemGroup);

        private static IEnumerable<Type> CreationOrder(List<Type> types)
        {
            var after = types.ToDictionary(t => t, t => new HashSet<Type>());
            foreach (var t in types)
            {
                if (ParentGroup(t) is Type parent)
                    after[t].Add(parent);
                foreach (var a in t.GetCustomAttributes<CreateAfterAttribute>())
                    if (after.ContainsKey(a.SystemType))
                        after[t].Add(a.SystemType);
                foreach (var b in t.GetCustomAttributes<CreateBeforeAttribute>())
                    if (after.ContainsKey(b.SystemType))
                        after[b.SystemType].Add(t);
            }
            return TopologicalOrder(types.OrderBy(t => Array.IndexOf(RootGroups, t) is int i && i >= 0 ? i : RootGroups.Length).ThenBy(t => t.FullName), after);
        }

        private static List<Type> TopologicalOrder(IEnumerable<Type> ordered, Dictionary<Type, HashSet<Type>> after)
        {
            var result = new List<Type>();
            var pending = ordered.ToList();
            while (pending.Count > 0)
            {
                // A cycle does not throw here, because the first pending type is taken instead,
                // whereas Unity reports circular ordering with an exception.
                var next = pending.FirstOrDefault(t => after[t].All(result.Contains)) ?? pending[0];
                result.Add(next);
                pending.Remove(next);
            }
            return result;
        }

        // OrderFirst systems, then the others, then OrderLast ones; UpdateBefore / UpdateAfter
        // order siblings within each of these bands.
        private static void SortGroup(ComponentSystemGroup group)
        {
            int Band(Type t) => t.GetCustomAttribute<UpdateInGroupAttribute>() is UpdateInGroupAttribute a ? (a.OrderFirst ? 0 : a.OrderLast ? 2 : 1) : 1;
            var children = group.Children.ToList();
            var types = children.Select(c => c.Type).ToList();
            var after = types.ToDictionary(t => t, t => new HashSet<Type>());
            foreach (var t in types)
            {
                foreach (var a in t.GetCustomAttributes<UpdateAfterAttribute>())
                    if (after.ContainsKey(a.SystemType) && Band(a.SystemType) == Band(t))
                        after[t].Add(a.SystemType);
                foreach (var b in t.GetCustomAttributes<UpdateBeforeAttribute>())
                    if (after.ContainsKey(b.SystemType) && Band(b.SystemType) == Band(t))
                        after[b.SystemType].Add(t);
            }
            var order = TopologicalOrder(types.OrderBy(Band).ThenBy(t => t.FullName), after);
            group.Children.Clear();
            group.Children.AddRange(order.OrderBy(Band).Select(t => children.First(c => c.Type == t)));
        }

        private void CreateSystem(Type type)
        {
            var node = new SystemNode { Type = type, World = this };
            if (type.IsValueType)
                node.Unmanaged = (ISystem)Activator.CreateInstance(type);
            else
            {
                node.Managed = (ComponentSystemBase)Activator.CreateInstance(type);
                node.Managed.Node = node;
            }
            nodes.Add(node);
            if (ParentGroup(type) is Type parent)
                ((ComponentSystemGroup)nodes.First(n => n.Type == parent).Managed).Children.Add(node);
            node.Call(m => m.OnCreate(), update: false);
        }

        public T GetExistingSystemManaged<T>() where T : ComponentSystemBase => (T)GetExistingSystemManaged(typeof(T));
        public ComponentSystemBase GetExistingSystemManaged(Type type) => nodes.FirstOrDefault(n => n.Type == type)?.Managed;

        public IEnumerable<Type> SystemTypes => nodes.Select(n => n.Type);

        // Updates the root groups: Initialization, Simulation, then Presentation.
        public void Update()
        {
            foreach (var root in RootGroups)
                nodes.FirstOrDefault(n => n.Type == root)?.Update();
        }
    }

    public static class SystemAPI
    {
        private static EntityManager EntityManager => SystemState.Current.EntityManager;

        private static EntityQuery SingletonQuery<T>() => EntityManager.CreateEntityQuery(typeof(T));

        public static T GetSingleton<T>() where T : struct, IComponentData => SingletonQuery<T>().GetSingleton<T>();
        public static RefRW<T> GetSingletonRW<T>() where T : struct, IComponentData => SingletonQuery<T>().GetSingletonRW<T>();
        public static bool TryGetSingleton<T>(out T value) where T : struct, IComponentData => SingletonQuery<T>().TryGetSingleton(out value);

        /// <summary>
        /// isReadOnly is ignored in this stub, whereas Unity uses it for job safety checks and
        /// dependency tracking.
        /// </summary>
        public static ComponentLookup<T> GetComponentLookup<T>(bool isReadOnly = false) where T : struct => new ComponentLookup<T>(EntityManager);
        public static BufferLookup<T> GetBufferLookup<T>(bool isReadOnly = false) where T : struct, IBufferElementData => new BufferLookup<T>(EntityManager);

        public static void SetComponentEnabled<T>(Entity entity, bool value) where T : struct => EntityManager.SetComponentEnabled<T>(entity, value);

        /// <summary>
        /// The results can be iterated only through WithEntityAccess, whereas Unity's query result
        /// can be used in a foreach by itself.
        /// </summary>
        public static QueryEnumerable<T1> Query<T1>() => new QueryEnumerable<T1>(EntityManager, new List<Type>());
        public static QueryEnumerable<T1, T2> Query<T1, T2>() => new QueryEnumerable<T1, T2>(EntityManager, new List<Type>());
    }

    // The items of a SystemAPI query: a component by value, or a DynamicBuffer.
    internal static class QueryItem
    {
        public static Type ComponentOf(Type itemType) =>
            itemType.IsGenericType && itemType.GetGenericTypeDefinition() == typeof(DynamicBuffer<>) ? itemType.GetGenericArguments()[0] : itemType;

        public static T Get<T>(EntityManager entityManager, Entity entity) => (T)Get(typeof(T), entityManager, entity);

        public static object Get(Type itemType, EntityManager entityManager, Entity entity)
        {
            var component = ComponentOf(itemType);
            var value = entityManager.GetBoxed(entity, component);
            return component == itemType ? value : Activator.CreateInstance(itemType, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { value }, null);
        }

        public static Entity[] Entities(EntityManager entityManager, IEnumerable<Type> items, List<Type> all) =>
            EntityQuery.Matching(entityManager, items.Select(ComponentOf).Concat(all), Type.EmptyTypes);
    }

    public struct QueryEnumerable<T1>
    {
        private readonly EntityManager entityManager;
        private readonly List<Type> all;

        internal QueryEnumerable(EntityManager entityManager, List<Type> all)
        {
            this.entityManager = entityManager;
            this.all = all;
        }

        public QueryEnumerable<T1> WithAll<T>() { all.Add(typeof(T)); return this; }

        private Entity[] Entities() => QueryItem.Entities(entityManager, new[] { typeof(T1) }, all);

        public IEnumerable<(T1, Entity)> WithEntityAccess()
        {
            foreach (var e in Entities())
                yield return (QueryItem.Get<T1>(entityManager, e), e);
        }
    }

    public struct QueryEnumerable<T1, T2>
    {
        private readonly EntityManager entityManager;
        private readonly List<Type> all;

        internal QueryEnumerable(EntityManager entityManager, List<Type> all)
        {
            this.entityManager = entityManager;
            this.all = all;
        }

        public QueryEnumerable<T1, T2> WithAll<T>() { all.Add(typeof(T)); return this; }

        private Entity[] Entities() => QueryItem.Entities(entityManager, new[] { typeof(T1), typeof(T2) }, all);

        public IEnumerable<(T1, T2, Entity)> WithEntityAccess()
        {
            foreach (var e in Entities())
                yield return (QueryItem.Get<T1>(entityManager, e), QueryItem.Get<T2>(entityManager, e), e);
        }
    }
}
