/*
 * Components on the interactor side: the closest interactables, per-entity buffers of interactors
 * triggering exit or use, and a replicated cooldown timer.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Unity.NetCode.LowLevel.Unsafe;

using UnityEngine;
using UnityEngine.Scripting;

namespace Interaction
{
    /// <summary>
    /// Present only on predicted-client ghost prefabs.
    /// </summary>
    [GhostComponent(PrefabType = GhostPrefabType.PredictedClient)]
    public struct LocalInteractorCD : IComponentData
    {
        public Entity lastClosestInteractable;
    }
    public struct NextInteractorCD : IComponentData
    {
        public Entity nextClosestInteractable;
    }
    /// <summary>
    /// Up to 2 elements are stored inside the entity before the buffer moves to separate memory.
    /// </summary>
    [InternalBufferCapacity(2)]
    public struct TriggerExitInteractionBuffer : IBufferElementData
    {
        public Entity interactorEntity;
    }
    [InternalBufferCapacity(2)]
    public struct TriggerUseInteractionBuffer : IBufferElementData
    {
        public Entity interactorEntity;
    }

    public struct InteractionCooldownCD : IComponentData
    {
        /// <summary>
        /// Only this timer is marked for replication in this component.
        /// </summary>
        [GhostField]
        public TickTimer cooldownTimer;
    }
}
