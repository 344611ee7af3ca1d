/*
 * Defines net-replicated pet component data where a negative index means no valid pet or skin:
 * Invalidate writes -1 and IsValid accepts zero and above.
 */
using System;
using Unity.Burst;
using Unity.Collections;
using Unity.Entities;
using Unity.NetCode;
using UnityEngine;
using Vellatix.UnityExtensions;
using Unity.Mathematics;

namespace Vellatix.ECS.Components
{
    public enum PetRenderMeshType
    {
        Pet,
        Egg,
        Invalid
    }
    
    [Serializable]
    [GhostComponent(PrefabType = GhostPrefabType.All)]
    public struct PetCD : IComponentData
    {
        /// <summary>
        /// The ghost field replicates this index to clients; 0 counts as valid, and -1 is the
        /// invalid marker.
        /// </summary>
        [GhostField]
        public int inventoryAuxDataIndex;

        public bool IsValid => inventoryAuxDataIndex >= 0;

        /// <summary>
        /// Stores the index unchecked, so passing a negative value leaves the component reporting
        /// invalid.
        /// </summary>
        public void Initialize(int packageAuxDataIndex)
        {
            inventoryAuxDataIndex = packageAuxDataIndex;
        }

        public void Invalidate()
        {
            inventoryAuxDataIndex = -1;
        }
    }

    [Serializable]
    [GhostComponent(PrefabType = GhostPrefabType.All)]
    public struct PetSkinCD : IComponentData
    {
        [GhostField]
        public int skinIndex;

        public bool IsValid => skinIndex >= 0;

        /// <summary>
        /// As with PetCD, no range check is done here; for example, Initialize(-1) gives the same
        /// result as Invalidate.
        /// </summary>
        public void Initialize(int skinIndex)
        {
            this.skinIndex = skinIndex;
        }
        
        public void Invalidate()
        {
            skinIndex = -1;
        }
    }
}
