/*
 * Declares an empty system group inside the simulation group, ordered ahead of the smoothing group
 * so its member systems update first each frame.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using FixedTickInterpolation.Components;
using Unity.Physics;
using Unity.Physics.Systems;
using Vellatix.ECS.Extensions;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.Jobs;

namespace FixedTickInterpolation {
    [UpdateInGroup(typeof(SimulationSystemGroup))]
    [UpdateBefore(typeof(FixedTickInterpolationSmoothingSystemGroup))]
    public class FixedTickInterpolationSwapSystemGroup : ComponentSystemGroup {
        /// <summary>
        /// Preserve stops code stripping from removing this constructor.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public FixedTickInterpolationSwapSystemGroup() : base() { }
    }
}
