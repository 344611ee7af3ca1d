#if UNITY_EDITOR
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VellatixWorldGen
{
    /// <summary>
    /// Rules for replacing objects in a dungeon with other objects.
    /// </summary>
    public class DungeonReplaceObjectsAuthoring : MonoBehaviour
    {
        public List<Replacement> replacements = new List<Replacement>();

        /// <summary>
        /// Replaces replaceID of replaceVariation with replaceWithID, in a variation picked from
        /// the weighted list, or else evenly from the range.
        /// </summary>
        [Serializable]
        public struct Replacement
        {
            public ObjectID replaceID;
            public int replaceVariation;
            public ObjectID replaceWithID;
            public bool advancedVariationControl;
            public WeightedVariationsList weightedVariations;
            public IntRange variation;
        }

        [Serializable]
        public struct IntRange
        {
            public int min;
            public int max;
        }
    }
}
#endif
