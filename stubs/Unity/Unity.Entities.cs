// Stand-in for Unity.Entities: a plain, single-threaded ECS with the API shape the project calls.
// Components live in one array per type, indexed by entity index; enableable components keep an
// enabled bit beside them; buffers are lists. Queries skip disabled components and prefabs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Unity.Collections;

namespace Unity.Entities
{
    public interface IComponentData
    {
    }

    public interface IBufferElementData
    {
    }

    public interface IEnableableComponent
    {
    }

    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class InternalBufferCapacityAttribute : Attribute
    {
        public readonly int Capacity;
        public InternalBufferCapacityAttribute(int capacity) { Capacity = capacity; }
    }

    public struct Entity : IEquatable<Entity>
    {
        public int Index;
        public int Version;

        public static Entity Null => default;

        public bool Equals(Entity other) => Index == other.Index && Version == other.Version;
        public override bool Equals(object obj) => obj is Entity e && Equals(e);
        public override int GetHashCode() => Index * 397 ^ Version;
        public static bool operator ==(Entity a, Entity b) => a.Equals(b);
        public static bool operator !=(Entity a, Entity b) => !a.Equals(b);
        public override string ToString() => this == Null ? "Entity.Null" : $"Entity({Index}:{Version})";
    }

    // Marks a prefab entity: queries skip it, Instantiate copies it without this tag.
    public struct Prefab : IComponentData
    {
    }

    public struct Simulate : IComponentData, IEnableableComponent
    {
    }

    public struct LinkedEntityGroup : IBufferElementData
    {
        public Entity Value;
    }

    public struct ComponentType
    {
        public Type Type;

        public static ComponentType ReadWrite<T>() => new ComponentType { Type = typeof(T) };
        public static implicit operator ComponentType(Type type) => new ComponentType { Type = type };

        // A type with no fields holds no data.
        public bool IsZeroSized => Type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Length == 0;
        public override string ToString() => Type.Name;
    }

    internal abstract class ComponentStore
    {
        public readonly Type Type;
        public readonly bool Enableable;
        public bool[] Has = new bool[0];
        public bool[] Enabled = new bool[0];

        protected ComponentStore(Type type)
        {
            Type = type;
            Enableable = typeof(IEnableableComponent).IsAssignableFrom(type);
        }

        public static ComponentStore Create(Type type)
        {
            var generic = typeof(IBufferElementData).IsAssignableFrom(type) ? typeof(BufferStore<>) : typeof(ComponentStore<>);
            return (ComponentStore)Activator.CreateInstance(generic.MakeGenericType(type));
        }

        public void Grow(int capacity)
        {
            if (capacity <= Has.Length)
                return;
            capacity = Math.Max(capacity, Has.Length * 2);
            Array.Resize(ref Has, capacity);
            Array.Resize(ref Enabled, capacity);
            Resize(capacity);
        }

        protected abstract void Resize(int capacity);
        public abstract object GetBoxed(int index);
        public abstract void SetBoxed(int index, object value);
        public abstract void CopyValue(int from, int to);

        public void Add(int index)
        {
            Grow(index + 1);
            if (Has[index])
                return;
            Has[index] = true;
            Enabled[index] = true;
            SetBoxed(index, null);
        }

        public void Remove(int index)
        {
            if (index < Has.Length)
                Has[index] = false;
        }

        public bool Contains(int index) => index < Has.Length && Has[index];
        public bool IsPresent(int index) => Contains(index) && (!Enableable || Enabled[index]);
    }

    internal sealed class ComponentStore<T> : ComponentStore where T : struct
    {
        public T[] Values = new T[0];
        public ComponentStore() : base(typeof(T)) { }
        protected override void Resize(int capacity) => Array.Resize(ref Values, capacity);
        public override object GetBoxed(int index) => Values[index];
        public override void SetBoxed(int index, object value) => Values[index] = value is null ? default : (T)value;
        public override void CopyValue(int from, int to) => Values[to] = Values[from];
    }

    internal sealed class BufferStore<T> : ComponentStore where T : struct
    {
        // A new buffer's capacity is its InternalBufferCapacity, else as many elements as fit in
        // 128 bytes.
        private static readonly int InternalCapacity = typeof(T).GetCustomAttribute<InternalBufferCapacityAttribute>()?.Capacity
            ?? Math.Max(1, 128 / System.Runtime.CompilerServices.Unsafe.SizeOf<T>());

        public List<T>[] Values = new List<T>[0];
        public BufferStore() : base(typeof(T)) { }
        protected override void Resize(int capacity) => Array.Resize(ref Values, capacity);
        public override object GetBoxed(int index) => Values[index];
        public override void SetBoxed(int index, object value) => Values[index] = value is null ? new List<T>(InternalCapacity) : (List<T>)value;
        public override void CopyValue(int from, int to)
        {
            Values[to] = new List<T>(Values[from].Capacity);
            Values[to].AddRange(Values[from]);
        }
    }

    public class EntityManager
    {
        private int entityCount;
        private readonly Dictionary<Type, ComponentStore> stores = new Dictionary<Type, ComponentStore>();

        internal EntityManager() { }

        internal ComponentStore StoreOf(Type type)
        {
            if (!stores.TryGetValue(type, out var store))
                stores[type] = store = ComponentStore.Create(type);
            return store;
        }

        internal ComponentStore<T> Store<T>() where T : struct => (ComponentStore<T>)StoreOf(typeof(T));
        internal BufferStore<T> Buffers<T>() where T : struct => (BufferStore<T>)StoreOf(typeof(T));

        internal IEnumerable<Entity> AllEntities()
        {
            for (int i = 1; i <= entityCount; i++)
                yield return new Entity { Index = i, Version = 1 };
        }

        public Entity CreateEntity(params ComponentType[] types)
        {
            var entity = new Entity { Index = ++entityCount, Version = 1 };
            foreach (var type in types)
                AddComponent(entity, type);
            return entity;
        }

        public bool Exists(Entity entity) =>
            entity.Index > 0 && entity.Index <= entityCount && entity.Version == 1;

        private int IndexOfExisting(Entity entity)
        {
            if (!Exists(entity))
                throw new ArgumentException($"{entity} does not exist");
            return entity.Index;
        }

        // The entity's index, when it has the component.
        internal int IndexWith(Entity entity, Type type)
        {
            if (!HasComponent(entity, type))
                throw new ArgumentException($"{entity} has no {type.Name}");
            return entity.Index;
        }

        /// <summary>
        /// Unlike Unity, which also instantiates every entity listed in a LinkedEntityGroup buffer
        /// and remaps references to them, this copies only the one entity, so a copied
        /// LinkedEntityGroup still names the prefab's entities.
        /// </summary>
        public Entity Instantiate(Entity prefab)
        {
            int from = IndexOfExisting(prefab);
            var copy = CreateEntity();
            foreach (var store in stores.Values.ToArray())
            {
                if (!store.Contains(from) || store.Type == typeof(Prefab))
                    continue;
                store.Add(copy.Index);
                store.CopyValue(from, copy.Index);
                store.Enabled[copy.Index] = store.Enabled[from];
            }
            return copy;
        }

        public void AddComponent(Entity entity, ComponentType type) => StoreOf(type.Type).Add(IndexOfExisting(entity));
        public void AddComponent<T>(Entity entity) where T : struct => AddComponent(entity, typeof(T));

        public void AddComponentData<T>(Entity entity, T value) where T : struct, IComponentData
        {
            AddComponent<T>(entity);
            Store<T>().Values[entity.Index] = value;
        }

        public void RemoveComponent<T>(Entity entity) where T : struct => StoreOf(typeof(T)).Remove(IndexOfExisting(entity));
        public bool HasComponent<T>(Entity entity) where T : struct => HasComponent(entity, typeof(T));
        public bool HasComponent(Entity entity, ComponentType type) => Exists(entity) && StoreOf(type.Type).Contains(entity.Index);
        public bool HasBuffer<T>(Entity entity) where T : struct, IBufferElementData => HasComponent(entity, typeof(T));

        public T GetComponentData<T>(Entity entity) where T : struct, IComponentData => Store<T>().Values[IndexWith(entity, typeof(T))];

        public void SetComponentData<T>(Entity entity, T value) where T : struct, IComponentData => Store<T>().Values[IndexWith(entity, typeof(T))] = value;

        public DynamicBuffer<T> AddBuffer<T>(Entity entity) where T : struct, IBufferElementData
        {
            AddComponent<T>(entity);
            return GetBuffer<T>(entity);
        }

        public DynamicBuffer<T> GetBuffer<T>(Entity entity) where T : struct, IBufferElementData =>
            new DynamicBuffer<T>(Buffers<T>().Values[IndexWith(entity, typeof(T))]);

        public bool IsComponentEnabled<T>(Entity entity) where T : struct => StoreOf(typeof(T)).IsPresent(IndexOfExisting(entity));

        public void SetComponentEnabled<T>(Entity entity, bool value) where T : struct => SetComponentEnabled(entity, typeof(T), value);

        internal void SetComponentEnabled(Entity entity, Type type, bool value)
        {
            var store = StoreOf(type);
            if (!store.Enableable)
                throw new ArgumentException($"{type.Name} is not enableable");
            store.Enabled[IndexWith(entity, type)] = value;
        }

        public NativeArray<ComponentType> GetComponentTypes(Entity entity, Allocator allocator = Allocator.Temp)
        {
            int index = IndexOfExisting(entity);
            return new NativeArray<ComponentType>(stores.Values.Where(s => s.Contains(index))
                .Select(s => new ComponentType { Type = s.Type }).ToArray(), allocator);
        }

        internal object GetBoxed(Entity entity, Type type) => StoreOf(type).GetBoxed(IndexOfExisting(entity));
        internal void SetBoxed(Entity entity, Type type, object value) => StoreOf(type).SetBoxed(IndexOfExisting(entity), value);

        public EntityQuery CreateEntityQuery(params ComponentType[] all) => new EntityQuery(this, all.Select(t => t.Type));
        public EntityQuery CreateEntityQuery(EntityQueryBuilder builder) => builder.Build(this);
    }

    public struct RefRW<T> where T : struct
    {
        private readonly ComponentStore<T> store;
        private readonly int index;

        internal RefRW(ComponentStore<T> store, int index)
        {
            this.store = store;
            this.index = index;
        }

        /// <summary>
        /// Each access indexes the store's current array, so this RefRW stays usable after
        /// components are added and the arrays grow, whereas in Unity a structural change
        /// invalidates a RefRW.
        /// </summary>
        public ref T ValueRW => ref store.Values[index];
    }

    public struct DynamicBuffer<T> where T : struct
    {
        private readonly List<T> list;

        /// <summary>
        /// Holds the entity's list itself, so adding components elsewhere does not invalidate the
        /// buffer as a structural change does in Unity.
        /// </summary>
        internal DynamicBuffer(List<T> list) { this.list = list; }

        public int Length => list.Count;
        public int Capacity => list.Capacity;
        public void EnsureCapacity(int length) => list.Capacity = Math.Max(list.Capacity, length);

        public T this[int index]
        {
            get => list[index];
            set => list[index] = value;
        }

        public ref T ElementAt(int index) => ref CollectionsMarshal.AsSpan(list)[index];
        public int Add(T element)
        {
            list.Add(element);
            return list.Count - 1;
        }
        public void Clear() => list.Clear();
        public T[] ToArray() => list.ToArray();
    }

    public struct ComponentLookup<T> where T : struct
    {
        private readonly EntityManager entityManager;

        /// <summary>
        /// Unlike Unity's lookup, which must be refreshed with Update before each use, this one
        /// asks the manager's stores on every call.
        /// </summary>
        internal ComponentLookup(EntityManager entityManager) { this.entityManager = entityManager; }

        private ComponentStore<T> Store => entityManager.Store<T>();

        public T this[Entity entity]
        {
            get => Store.Values[entityManager.IndexWith(entity, typeof(T))];
        }

        public bool HasComponent(Entity entity) => entityManager.HasComponent<T>(entity);

        public bool TryGetComponent(Entity entity, out T component)
        {
            bool has = HasComponent(entity);
            component = has ? Store.Values[entity.Index] : default;
            return has;
        }

        public RefRW<T> GetRefRW(Entity entity) => new RefRW<T>(Store, entityManager.IndexWith(entity, typeof(T)));

        public void SetComponentEnabled(Entity entity, bool value) => entityManager.SetComponentEnabled<T>(entity, value);
    }

    public struct BufferLookup<T> where T : struct, IBufferElementData
    {
        private readonly EntityManager entityManager;

        internal BufferLookup(EntityManager entityManager) { this.entityManager = entityManager; }

        public bool HasBuffer(Entity entity) => entityManager.HasBuffer<T>(entity);

        public bool TryGetBuffer(Entity entity, out DynamicBuffer<T> buffer)
        {
            bool has = HasBuffer(entity);
            buffer = has ? entityManager.GetBuffer<T>(entity) : default;
            return has;
        }
    }

    public struct EntityQueryBuilder
    {
        private readonly List<Type> all;

        /// <summary>
        /// The allocator is ignored; the types go in a managed list.
        /// </summary>
        public EntityQueryBuilder(Allocator allocator) { all = new List<Type>(); }

        public EntityQueryBuilder WithAllRW<T>() { all.Add(typeof(T)); return this; }

        internal EntityQuery Build(EntityManager entityManager) => new EntityQuery(entityManager, all);
    }

    public class EntityQuery : IDisposable
    {
        private readonly EntityManager entityManager;
        private readonly Type[] all;

        internal EntityQuery(EntityManager entityManager, IEnumerable<Type> all)
        {
            this.entityManager = entityManager;
            this.all = all.ToArray();
        }

        // The entities that have every type of all and none of none, enabled; prefabs only when
        // all names Prefab.
        internal static Entity[] Matching(EntityManager entityManager, IEnumerable<Type> all, IEnumerable<Type> none) =>
            entityManager.AllEntities().Where(e => Matches(entityManager, e, all, none)).ToArray();

        private static bool Matches(EntityManager entityManager, Entity entity, IEnumerable<Type> all, IEnumerable<Type> none)
        {
            if (!all.Contains(typeof(Prefab)) && entityManager.StoreOf(typeof(Prefab)).Contains(entity.Index))
                return false;
            foreach (var type in all)
                if (!entityManager.StoreOf(type).IsPresent(entity.Index))
                    return false;
            foreach (var type in none)
                if (entityManager.StoreOf(type).IsPresent(entity.Index))
                    return false;
            return true;
        }

        private Entity[] Entities() => Matching(entityManager, all, Type.EmptyTypes);

        public int CalculateEntityCount() => Entities().Length;
        public bool IsEmpty => Entities().Length == 0;

        public NativeArray<Entity> ToEntityArray(Allocator allocator) => new NativeArray<Entity>(Entities(), allocator);

        public Entity GetSingletonEntity()
        {
            var entities = Entities();
            if (entities.Length != 1)
                throw new InvalidOperationException($"{entities.Length} entities match a singleton query of {string.Join(", ", all.Select(t => t.Name))}");
            return entities[0];
        }

        public T GetSingleton<T>() where T : struct, IComponentData => entityManager.GetComponentData<T>(GetSingletonEntity());
        public RefRW<T> GetSingletonRW<T>() where T : struct, IComponentData => new ComponentLookup<T>(entityManager).GetRefRW(GetSingletonEntity());
        public void SetSingleton<T>(T value) where T : struct, IComponentData => entityManager.SetComponentData(GetSingletonEntity(), value);

        public bool TryGetSingleton<T>(out T value) where T : struct, IComponentData
        {
            var entities = Entities();
            value = entities.Length == 1 ? entityManager.GetComponentData<T>(entities[0]) : default;
            return entities.Length == 1;
        }

        /// <summary>
        /// Does nothing here, while in Unity Dispose releases the query; matches are computed
        /// afresh on each call anyway.
        /// </summary>
        public void Dispose() { }
    }

    // A reference from component data to a UnityEngine object.
    public struct UnityObjectRef<T> where T : UnityEngine.Object
    {
        public T Value;

        public static implicit operator UnityObjectRef<T>(T instance) => new UnityObjectRef<T> { Value = instance };
    }
}
