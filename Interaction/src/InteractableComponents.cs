/*
 * Data layouts for interactable entities. InteractableCD holds blob references to shared
 * interaction settings and point offsets. Another component turns interaction on or off depending
 * on a variation value.
 */
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;
using Vellatix.UnityExtensions;

using UnityEngine;
using UnityEngine.Scripting;

namespace Interaction
{
    /// <summary>
    /// Enableable, so interaction can be switched off per entity without removing the component.
    /// </summary>
    public struct InteractableCD : IComponentData, IEnableableComponent
    {
        public BlobAssetReference<InteractableData> interactableData;
        public BlobAssetReference<InteractablePointOffsetsData> interactablePointOffsetsData;
    }
    public struct InteractableData : IComponentData
    {
        /// <summary>
        /// The radius is stored already squared.
        /// </summary>
        public float interactRadiusSqr;
        
        public FactionID requiredFactionToInteract;

        public float weightMultiplier;

        public FourDirectionFloat2 directionOffset;
        
        public bool allowToUseOnlyWhenClaimed;
        public bool ignorePlayerDirection;
    }

    public struct InteractablePointsOffsetsInDirection
    {
        public BlobArray<float3> values;
    }
    
    public enum ToggleInteractionByVariationType
    {
        /// <summary>
        /// Selects whether a matching variation turns interaction off or on.
        /// </summary>
        DisableIfVariation, EnableIfVariation,
    }
    public struct ToggleInteractionOnVariationCD : IComponentData
    {
        public ToggleInteractionByVariationType toggleType;
        public int variation;
    }
}
