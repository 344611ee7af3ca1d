/*
 * Stores per-direction sets of point offsets in a blob and picks the set for a given direction by
 * a fixed index.
 */
using Vellatix.UnityExtensions;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.NetCode;

namespace Interaction
{
    public struct InteractablePointOffsetsData
    {
        public BlobArray<InteractablePointsOffsetsInDirection> pointOffsets;

        public ref BlobArray<float3> GetInteractablePointsInDirection(Direction.Id direction)
        {
            switch (direction)
            {
                case Direction.Id.POSITIVE_X: return ref pointOffsets[0].values;
                case Direction.Id.NEGATIVE_X: return ref pointOffsets[1].values;
                case Direction.Id.POSITIVE_Z: return ref pointOffsets[2].values;
                // Any direction other than the three named cases maps to index 3, so the array
                // needs at least four entries.
                default: return ref pointOffsets[3].values;
            }
        }
    }
}
