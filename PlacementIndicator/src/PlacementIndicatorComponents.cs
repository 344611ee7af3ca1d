using Unity.Entities;

namespace PlacementIndicator
{
	/// <summary>
	/// The indicator's speed for a joystick axis value.
	/// </summary>
	public struct PlacementIndicatorCD : IComponentData
	{
		public BlobAssetReference<BlobCurve> joystickAxisToSpeed;
	}

	public struct PlacementIndicatorInterpolatedValueCD : IComponentData
	{
	}

	public struct PlacementIndicatorInterpolatedStateCD : IComponentData
	{
	}

	public struct PlacementIndicatorCurrentStateCD : IComponentData
	{
	}
}
