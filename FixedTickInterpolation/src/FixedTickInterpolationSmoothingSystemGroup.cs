/*
 * Declares an empty system group inside the simulation group, which gathers the systems that opt
 * into it.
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

namespace FixedTickInterpolation {
    [UpdateInGroup(typeof(SimulationSystemGroup))]
    public class FixedTickInterpolationSmoothingSystemGroup : ComponentSystemGroup {
        /// <summary>
        /// Preserve keeps this constructor from being stripped in builds, since nothing here calls
        /// it directly.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public FixedTickInterpolationSmoothingSystemGroup() : base() { }
    }
}
