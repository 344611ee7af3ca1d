// Stand-in for Unity.Mathematics: the vector types, math functions and random generator that the
// project calls, written plainly.
using System;
using System.Runtime.InteropServices;

namespace Unity.Mathematics
{
    [Serializable]
    public struct float2 : IEquatable<float2>
    {
        public float x, y;
        public float2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator float2(UnityEngine.Vector2 v) => new float2(v.x, v.y);
        public bool Equals(float2 o) => x == o.x && y == o.y;
        public override bool Equals(object o) => o is float2 f && Equals(f);
        public override int GetHashCode() => HashCode.Combine(x, y);
        public override string ToString() => $"float2({x}f, {y}f)";
    }

    [Serializable]
    public struct float3 : IEquatable<float3>
    {
        public float x, y, z;
        public float3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static implicit operator float3(UnityEngine.Vector3 v) => new float3(v.x, v.y, v.z);
        public static implicit operator UnityEngine.Vector3(float3 v) => new UnityEngine.Vector3(v.x, v.y, v.z);
        public bool Equals(float3 o) => x == o.x && y == o.y && z == o.z;
        public override bool Equals(object o) => o is float3 f && Equals(f);
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        public override string ToString() => $"float3({x}f, {y}f, {z}f)";
    }

    public static class math
    {
        public static float clamp(float x, float a, float b) => Math.Max(a, Math.Min(b, x));
        public static float round(float x) => MathF.Round(x, MidpointRounding.ToEven);
    }

    // A xorshift generator; its state is never 0, so it never sticks.
    [StructLayout(LayoutKind.Sequential)]
    public struct Random
    {
        public uint state;

        public Random(uint seed)
        {
            if (seed == 0)
                throw new ArgumentException("seed must be non-zero");
            state = seed;
            NextState();
        }

        // Hashes the index, so neighbouring indices give unrelated generators; index 0 works too.
        public static Random CreateFromIndex(uint index)
        {
            // Unity.Mathematics hashes the index differently, so a given index seeds a different
            // sequence than in Unity.
            uint h = index + 0x9E3779B9u;
            h = (h ^ (h >> 16)) * 0x85EBCA6Bu;
            h = (h ^ (h >> 13)) * 0xC2B2AE35u;
            h ^= h >> 16;
            return new Random(h == 0 ? 0x6E624EB7u : h);
        }

        private uint NextState()
        {
            uint t = state;
            state ^= state << 13;
            state ^= state >> 17;
            state ^= state << 5;
            return t;
        }

        // Uniform in [min, max).
        public float NextFloat(float min, float max)
        {
            // Unity's NextFloat builds the fraction from 23 bits, not 24, so the floats differ
            // from the library's even for the same state.
            float unit = (NextState() >> 8) * (1f / 16777216f);
            return min + (max - min) * unit;
        }

        // Uniform in [min, max).
        public uint NextUInt(uint min, uint max)
        {
            uint range = max - min;
            return (uint)((NextState() * (ulong)range) >> 32) + min;
        }
    }
}
