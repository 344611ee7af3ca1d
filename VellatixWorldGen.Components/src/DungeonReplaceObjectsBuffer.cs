using Unity.Entities;

namespace VellatixWorldGen.Components
{
    /// <summary>
    /// One replacement rule: the variations to pick from and their accumulated normalised
    /// probabilities, in the same order.
    /// </summary>
    public struct DungeonReplaceObjectsBuffer : IBufferElementData
    {
        public ObjectID replaceID;
        public int replaceVariation;
        public ObjectID replaceWithID;
        public BlobAssetReference<BlobArray<int>> replaceWithVariations;
        public BlobAssetReference<BlobArray<float>> accumulatedVariationProbability;
    }
}
