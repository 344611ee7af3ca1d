#if UNITY_EDITOR
using System.Collections.Generic;
using VellatixConversion;
using VellatixWorldGen.Components;
using Unity. Entities;
using Unity.Collections;

namespace VellatixWorldGen
{
    public class DungeonReplaceObjectsConverter : SingleAuthoringComponentConverter<DungeonReplaceObjectsAuthoring>
    {
        protected override void Convert(DungeonReplaceObjectsAuthoring authoring)
        {
            EnsureHasBuffer<DungeonReplaceObjectsBuffer>();

            var variations = new List<ValueWithWeight<int>>();
            
            foreach (var r in authoring.replacements)
            {
                variations.Clear();
                if (r.advancedVariationControl)
                {
                    variations.AddRange(r.weightedVariations.value);
                }
                else
                {
                    for (int i = r.variation.min; i <= r.variation.max; i++)
                    {
                        variations.Add(new ValueWithWeight<int>(i, 1f));
                    }
                }

                var bufferValue = new DungeonReplaceObjectsBuffer
                {
                    replaceID = r.replaceID,
                    replaceVariation = r.replaceVariation,
                    replaceWithID = r.replaceWithID,
                    replaceWithVariations = CreateVariationBlob(variations),
                    accumulatedVariationProbability = CreateNormalizedWeightsBlob(variations)
                };
                AddToBuffer(bufferValue);
            }
        }

        private BlobAssetReference<BlobArray<int>> CreateVariationBlob(List<ValueWithWeight<int>> variations)
        {
            using var builder = new BlobBuilder(Allocator.Temp, 1024);
            ref var root = ref builder.ConstructRoot<BlobArray<int>>();
            var array = builder.Allocate(ref root, variations.Count);
            for (int i = 0; i < variations.Count; i++)
            {
                array[i] = variations[i].value;
            }

            var result = builder.CreateBlobAssetReference<BlobArray<int>>(Allocator.Persistent);
            BlobAssetStore.TryAdd(ref result);
            return result;
        }

        private BlobAssetReference<BlobArray<float>> CreateNormalizedWeightsBlob(List<ValueWithWeight<int>> variations)
        {
            var sum = 0f;
            foreach (var variation in variations)
            {
                sum += variation.weight;
            }

            using var builder = new BlobBuilder(Allocator.Temp, 1024);
            ref var root = ref builder.ConstructRoot<BlobArray<float>>();
            var array = builder.Allocate(ref root, variations.Count);

            var accumulatedProbability = 0f;
            for (int i = 0; i < variations.Count; i++)
            {
                accumulatedProbability += (variations[i].weight/sum);
                array[i] = accumulatedProbability;
            }
            
            var result = builder.CreateBlobAssetReference<BlobArray<float>>(Allocator.Persistent);
            BlobAssetStore.TryAdd(ref result);
            return result;
        }
    }
}
#endif
