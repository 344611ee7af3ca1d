// Stand-in for the UnityEngine core module: plain managed objects with only the members the
// project's code calls. Nothing is rendered; GameObjects are lists of components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>
        /// The object is marked destroyed at once, so it equals null straight away. Unity delays
        /// the destruction until after the current frame's update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is null)
                return;
            obj.destroyed = true;
            if (obj is GameObject go)
                foreach (var c in go.components)
                    c.destroyed = true;
        }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// This stub ignores the name, whereas Unity stores it as the object's name.
        /// </summary>
        public GameObject(string name = "GameObject")
        {
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components)
                if (c is T t)
                    return t;
            return null;
        }

        public bool TryGetComponent<T>(out T component) where T : class
        {
            component = GetComponent<T>();
            return component != null;
        }

        public IReadOnlyList<Component> GetComponents() => components;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public bool TryGetComponent<T>(out T component) where T : class => gameObject.TryGetComponent(out component);
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        /// <summary>
        /// This is a plain field with no parent hierarchy, whereas Unity's position is a
        /// world-space property worked out through parents.
        /// </summary>
        public Vector3 position;
    }

    public class Sprite : Object
    {
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
            return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public static class Animator
    {
        // The engine's hash of a name: CRC-32 of its UTF-8 bytes, as a signed int.
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return unchecked((int)~crc);
        }
    }

    /// <summary>
    /// This stub is empty, whereas Unity's Debug has logging methods such as Log.
    /// </summary>
    public static class Debug
    {
    }

    public enum RuntimeInitializeLoadType
    {
        AfterAssembliesLoaded
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { }
    }
}

namespace UnityEngine.Scripting
{
    // Stand-in for UnityEngine.Scripting: markers for code stripping, nothing more.
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class RequireImplementorsAttribute : Attribute
    {
    }
}

namespace UnityEngine.UIElements
{
    // Stand-in for UnityEngine.UIElements: an element with no drawing.
    public class VisualElement
    {
    }
}
