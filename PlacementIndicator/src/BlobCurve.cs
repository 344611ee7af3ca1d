using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace PlacementIndicator
{
	/// <summary>
	/// An AnimationCurve baked into a blob, evaluated the same way.
	/// </summary>
	public struct BlobCurve
	{
		public BlobArray<Keyframe> keys;

		public static BlobAssetReference<BlobCurve> Create(AnimationCurve curve, Allocator allocator)
		{
			using var builder = new BlobBuilder(Allocator.Temp);
			ref var root = ref builder.ConstructRoot<BlobCurve>();
			var keys = builder.Allocate(ref root.keys, curve.length);
			for (int i = 0; i < curve.length; i++)
				keys[i] = curve[i];
			return builder.CreateBlobAssetReference<BlobCurve>(allocator);
		}

		/// <summary>
		/// The curve's value at the time; outside the keys it holds the first or last value.
		/// </summary>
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

		/// <summary>
		/// The cubic Hermite segment between two keys, from their values and tangents.
		/// </summary>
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
