/*
 * Declares two system groups inside InteractionSystemGroup for server and client simulation
 * worlds, one ordered first and one last, so setup systems run before the group's other
 * interaction systems and perform systems run after them; a client-only system is placed in the
 * presentation cue group.
 */
using Vellatix.UnityExtensions;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode;
using Unity.Transforms;
using UnityEngine;
using UnityEngine.Scripting;
using PlayerState;
using Vellatix.ECS.Extensions;

namespace Interaction
{
    [UpdateInGroup(typeof(InteractionSystemGroup), OrderFirst = true)]
    [WorldSystemFilter(WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation)]
    public class SetupInteractionSystemGroup : ComponentSystemGroup {
        /// <summary>
        /// Preserve keeps this constructor from being stripped, since the world creates system
        /// groups by reflection.
        /// </summary>
        [Preserve]
        public SetupInteractionSystemGroup() {}
    }
    
    [UpdateInGroup(typeof(InteractionSystemGroup), OrderLast = true)]
    [WorldSystemFilter(WorldSystemFilterFlags.ServerSimulation | WorldSystemFilterFlags.ClientSimulation)]
    public class PerformInteractionSystemGroup : ComponentSystemGroup {
        [Preserve]
        public PerformInteractionSystemGroup() {}
    }

    [UpdateInGroup(typeof(LocalPresentationCueSystemGroup))]
    [WorldSystemFilter(WorldSystemFilterFlags.ClientSimulation)]
    public partial struct InteractableVisualUpdateSystem : ISystem
    {
    }
}
