/*
 * Turns the authoring curve into a persistent blob and attaches it, with three state components,
 * to the converted entity.
 */
using System.Collections.Generic;
using VellatixConversion;
using Unity.Collections;
using Unity.Entities;
using Unity.Transforms;
using UnityEngine;

namespace PlacementIndicator
{
	public class PlacementIndicatorConverter : SingleAuthoringComponentConverter<PlacementIndicatorAuthoring>
	{
		protected override void Convert(PlacementIndicatorAuthoring authoring)
		{
			var joystickAxesToSpeedBlob = BlobCurve.Create(authoring.axisToSpeed, Allocator.Persistent);
			
			// Registered by ref before the component is built, so the component keeps whatever
			// blob reference TryAdd leaves in the variable.
			BlobAssetStore.TryAdd(ref joystickAxesToSpeedBlob);

			AddComponentData(new PlacementIndicatorCD{
				joystickAxisToSpeed = joystickAxesToSpeedBlob
			});
			// These three components get default values; only the speed curve is set here.
			EnsureHasComponent<PlacementIndicatorInterpolatedValueCD>();
			EnsureHasComponent<PlacementIndicatorInterpolatedStateCD>();
			EnsureHasComponent<PlacementIndicatorCurrentStateCD>();
		}
	}
}
