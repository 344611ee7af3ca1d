using UnityEngine;

namespace PlacementIndicator
{
	/// <summary>
	/// Authoring for the placement indicator: how fast it moves for a joystick axis value.
	/// </summary>
	public class PlacementIndicatorAuthoring : MonoBehaviour
	{
		public AnimationCurve axisToSpeed;
	}
}
