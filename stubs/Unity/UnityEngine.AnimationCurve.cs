// Stand-in for UnityEngine.AnimationCurve: keys with tangents, evaluated as cubic Hermite
// segments and held at the end values outside the keys' range.
using System;

namespace UnityEngine
{
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    public class AnimationCurve
    {
        /// <summary>
        /// This is a public field that shares the caller's array, which the constructor sorts in
        /// place. Unity's keys property returns a copy instead.
        /// </summary>
        public Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
            Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time));
        }

        public int length => keys.Length;
        public Keyframe this[int index] => keys[index];

        public float Evaluate(float time)
        {
            if (keys.Length == 0)
                return 0f;
            if (time <= keys[0].time)
                return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time <= keys[i].time)
                    return Hermite(keys[i - 1], keys[i], time);
            return keys[keys.Length - 1].value;
        }

        private static float Hermite(Keyframe from, Keyframe to, float time)
        {
            float dt = to.time - from.time;
            if (dt <= 0f)
                return from.value;
            float s = (time - from.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2 * s3 - 3 * s2 + 1) * from.value + (s3 - 2 * s2 + s) * dt * from.outTangent
                 + (-2 * s3 + 3 * s2) * to.value + (s3 - s2) * dt * to.inTangent;
        }
    }
}
