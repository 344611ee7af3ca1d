// Stand-in for EntityCommandBuffer: commands are recorded and carried out at playback. Instantiate
// returns a placeholder entity (negative index) that playback maps to the real one, in commands
// and in Entity fields of recorded values alike.
using System;
using System.Collections.Generic;
using System.Reflection;
using Unity.Collections;

namespace Unity.Entities
{
    public struct EntityCommandBuffer
    {
        private sealed class Commands
        {
            public readonly List<Action<EntityManager, Func<Entity, Entity>>> List = new List<Action<EntityManager, Func<Entity, Entity>>>();
            public readonly Dictionary<Entity, Entity> Placed = new Dictionary<Entity, Entity>();
        }

        private readonly Commands commands;

        /// <summary>
        /// The allocator is ignored, and commands are kept as managed delegates rather than in
        /// native memory as in Unity.
        /// </summary>
        public EntityCommandBuffer(Allocator allocator) { commands = new Commands(); }

        private void Record(Action<EntityManager, Func<Entity, Entity>> command) => commands.List.Add(command);

        public Entity Instantiate(Entity prefab)
        {
            var placed = commands.Placed;
            var placeholder = new Entity { Index = -(commands.List.Count + 1) };
            Record((em, map) => placed[placeholder] = em.Instantiate(map(prefab)));
            return placeholder;
        }

        public void SetComponent<T>(Entity entity, T value) where T : struct, IComponentData =>
            Record((em, map) => em.SetComponentData(map(entity), Remap(value, map)));

        public void AddComponent<T>(Entity entity) where T : struct => Record((em, map) => em.AddComponent<T>(map(entity)));

        public void RemoveComponent<T>(Entity entity) where T : struct => Record((em, map) => em.RemoveComponent<T>(map(entity)));

        public void AppendToBuffer<T>(Entity entity, T element) where T : struct, IBufferElementData =>
            Record((em, map) => em.GetBuffer<T>(map(entity)).Add(Remap(element, map)));

        public void Playback(EntityManager entityManager)
        {
            var placed = commands.Placed;
            Func<Entity, Entity> map = e => e.Index < 0 ? placed[e] : e;
            foreach (var command in commands.List)
                command(entityManager, map);
            // Clearing lets the buffer be played back again as an empty buffer, whereas Unity's
            // default single-playback buffer throws on a second Playback.
            commands.List.Clear();
            placed.Clear();
        }

        // Maps placeholder entities in the Entity fields of a value (and of its nested structs).
        private static T Remap<T>(T value, Func<Entity, Entity> map) => (T)Remap((object)value, typeof(T), map);

        private static object Remap(object value, Type type, Func<Entity, Entity> map)
        {
            if (type == typeof(Entity))
                return map((Entity)value);
            if (!type.IsValueType || type.IsPrimitive || type.IsEnum)
                return value;
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (field.FieldType == typeof(Entity) || field.FieldType.IsValueType && !field.FieldType.IsPrimitive && !field.FieldType.IsEnum && field.FieldType != type)
                    field.SetValue(value, Remap(field.GetValue(value), field.FieldType, map));
            return value;
        }
    }

    // Plays back the command buffers made from its singleton when it updates.
    public abstract class EntityCommandBufferSystem : ComponentSystemBase
    {
        internal readonly List<EntityCommandBuffer> Pending = new List<EntityCommandBuffer>();

        public EntityCommandBuffer CreateCommandBuffer()
        {
            var buffer = new EntityCommandBuffer(Allocator.TempJob);
            Pending.Add(buffer);
            return buffer;
        }

        protected internal override void OnUpdate()
        {
            foreach (var buffer in Pending.ToArray())
                buffer.Playback(EntityManager);
            Pending.Clear();
        }
    }

    [UpdateInGroup(typeof(SimulationSystemGroup), OrderFirst = true)]
    public class BeginSimulationEntityCommandBufferSystem : EntityCommandBufferSystem
    {
        public struct Singleton : IComponentData
        {
            internal BeginSimulationEntityCommandBufferSystem System;

            public EntityCommandBuffer CreateCommandBuffer(WorldUnmanaged world) => System.CreateCommandBuffer();
        }

        protected internal override void OnCreate()
        {
            EntityManager.AddComponentData(EntityManager.CreateEntity(), new Singleton { System = this });
        }
    }
}
