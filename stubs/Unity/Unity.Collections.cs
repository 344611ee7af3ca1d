// Stand-in for Unity.Collections: allocator labels, a managed NativeArray and fixed-size UTF-8
// strings that are plain unmanaged structs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Unity.Collections
{
    public enum Allocator
    {
        Temp,
        TempJob,
        Persistent
    }

    public struct NativeArray<T> : IDisposable, IEnumerable<T> where T : struct
    {
        private T[] items;

        /// <summary>
        /// The allocator is ignored and the items are kept in a managed copy of the array, whereas
        /// Unity copies them into native memory taken from that allocator.
        /// </summary>
        public NativeArray(T[] array, Allocator allocator) { items = (T[])array.Clone(); }

        public int Length => items.Length;
        public T this[int index] { get => items[index]; set => items[index] = value; }
        public T[] ToArray() => (T[])items.Clone();
        /// <summary>
        /// Dispose does nothing in this stub, so the array stays usable after it, unlike Unity,
        /// where Dispose frees the native memory and later access is an error.
        /// </summary>
        public void Dispose() { }
        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class ReadOnlyAttribute : Attribute
    {
    }

    internal static unsafe class FixedStringUtf8
    {
        public static void Set(byte* bytes, ref ushort length, int capacity, string text)
        {
            var utf8 = Encoding.UTF8.GetBytes(text ?? "");
            int n = utf8.Length;
            if (n > capacity)
                throw new ArgumentException($"\"{text}\" is longer than {capacity} UTF-8 bytes");
            for (int i = 0; i < n; i++)
                bytes[i] = utf8[i];
            length = (ushort)n;
        }

        public static string Get(byte* bytes, int length) => Encoding.UTF8.GetString(bytes, length);

        public static bool Equal(byte* a, int aLength, byte* b, int bLength)
        {
            if (aLength != bLength)
                return false;
            for (int i = 0; i < aLength; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }
    }

    // 32 bytes in all: a length and at most 29 bytes of text (one byte stays for a terminator).
    public unsafe struct FixedString32Bytes : IEquatable<FixedString32Bytes>
    {
        private ushort utf8LengthInBytes;
        private fixed byte bytes[30];

        public FixedString32Bytes(string text)
        {
            fixed (byte* b = bytes)
                FixedStringUtf8.Set(b, ref utf8LengthInBytes, 29, text);
        }

        public static implicit operator FixedString32Bytes(string text) => new FixedString32Bytes(text);
        public override string ToString() { fixed (byte* b = bytes) return FixedStringUtf8.Get(b, utf8LengthInBytes); }
        public bool Equals(FixedString32Bytes other) { fixed (byte* b = bytes) return FixedStringUtf8.Equal(b, utf8LengthInBytes, other.bytes, other.utf8LengthInBytes); }
        public override bool Equals(object obj) => obj is FixedString32Bytes o && Equals(o);
        public override int GetHashCode() => ToString().GetHashCode();
    }

    // 64 bytes in all: a length and at most 61 bytes of text.
    public unsafe struct FixedString64Bytes : IEquatable<FixedString64Bytes>
    {
        private ushort utf8LengthInBytes;
        private fixed byte bytes[62];

        public FixedString64Bytes(string text)
        {
            fixed (byte* b = bytes)
                FixedStringUtf8.Set(b, ref utf8LengthInBytes, 61, text);
        }

        public static implicit operator FixedString64Bytes(string text) => new FixedString64Bytes(text);
        public override string ToString() { fixed (byte* b = bytes) return FixedStringUtf8.Get(b, utf8LengthInBytes); }
        public bool Equals(FixedString64Bytes other) { fixed (byte* b = bytes) return FixedStringUtf8.Equal(b, utf8LengthInBytes, other.bytes, other.utf8LengthInBytes); }
        public override bool Equals(object obj) => obj is FixedString64Bytes o && Equals(o);
        public override int GetHashCode() => ToString().GetHashCode();
    }
}

namespace Unity.Collections.LowLevel.Unsafe
{
    public static class UnsafeUtility
    {
        public static unsafe int SizeOf<T>() where T : struct => System.Runtime.CompilerServices.Unsafe.SizeOf<T>();
    }
}
