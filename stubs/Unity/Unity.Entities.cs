// Stand-in for Unity.Entities: a plain, single-threaded ECS with the API shape the project calls.
using System;

namespace Unity.Entities
{
    public interface IComponentData
    {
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

    public class EntityManager
    {
    }
}

namespace Unity.Entities
{
    public interface IBufferElementData
    {
    }

    public interface IEnableableComponent
    {
    }

    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class InternalBufferCapacityAttribute : Attribute
    {
        public InternalBufferCapacityAttribute(int capacity) { }
    }

    public struct ComponentType
    {
        public Type Type;

        public static ComponentType ReadWrite<T>() => new ComponentType { Type = typeof(T) };

        // A type with no fields holds no data.
        public bool IsZeroSized => Type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Length == 0;
    }

    public struct SystemState
    {
    }
}
