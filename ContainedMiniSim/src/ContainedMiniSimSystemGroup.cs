/*
 * Groups these client-simulation systems under the main simulation group so they update together.
 */
using Unity.Burst;
using Unity.Entities;
using UnityEngine.Scripting;

namespace ContainedMiniSim
{
    [WorldSystemFilter(WorldSystemFilterFlags.ClientSimulation)]
    [BurstCompile]
    [UpdateInGroup(typeof(SimulationSystemGroup))]
    public class ContainedMiniSimSystemGroup : ComponentSystemGroup
    {
        /// <summary>
        /// Preserve keeps this constructor from being stripped from builds.
        /// </summary>
        [Preserve]
        public ContainedMiniSimSystemGroup()
        {
        }
    }
}
