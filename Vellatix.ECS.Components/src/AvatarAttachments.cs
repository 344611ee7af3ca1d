/*
 * Adds or removes billboard marker components on avatar entities, either deferred through an
 * entity command buffer or immediately for each entity a query matches. The rank billboard is a
 * pair, AvatarRankBillboardTag plus RankBillboardCD, and both paths add or remove the two
 * together. The ping billboard is a single tag and only has a command-buffer form.
 */
using Unity.Entities;
using Unity.NetCode;
using Unity.Transforms;
using Unity.Collections;
using Unity.Mathematics;
using Unity.Burst;
using Vellatix.UnityExtensions;
using UnityEngine;
using Unity.Physics;

namespace Vellatix.ECS.Components
{
    public static partial class EntityCommandBufferExtensions
    {
        /// <summary>
        /// Only records the structural changes; they take effect when the command buffer is played
        /// back, so the entity keeps its current components until then.
        /// </summary>
        public static void EnableRankBillboardComponents(this EntityCommandBuffer ecb, Entity entity, bool enable)
        {
            if (enable)
            {
                ecb.AddComponent<AvatarRankBillboardTag>(entity);
                ecb.AddComponent<RankBillboardCD>(entity);
            }
            else
            {
                ecb.RemoveComponent<AvatarRankBillboardTag>(entity);
                ecb.RemoveComponent<RankBillboardCD>(entity);
            }
        }

        public static void EnablePingBillboardComponents(this EntityCommandBuffer ecb, Entity entity, bool enable)
        {
            if (enable)
                ecb.AddComponent<AvatarPingBillboardTag>(entity);
            else
                ecb.RemoveComponent<AvatarPingBillboardTag>(entity);
        }
    }

    public static partial class EntityQueryExtensions
    {
        public static void EnableRankBillboardComponents(this EntityQuery entityQuery, EntityManager entityManager, bool enable)
        {
            // Copies the matched entities into a temporary array before making structural changes,
            // because adding or removing components moves entities between chunks and would
            // disturb iteration over the live query; the using block disposes the TempJob
            // allocation.
            using (var entities = entityQuery.ToEntityArray(Allocator.TempJob))
            {
                foreach (var entity in entities)
                {
                    // Each change applies at once through the EntityManager, unlike the deferred
                    // command-buffer overload above.
                    if (enable)
                    {
                        entityManager.AddComponent<AvatarRankBillboardTag>(entity);
                        entityManager.AddComponent<RankBillboardCD>(entity);
                    }
                    else
                    {
                        entityManager.RemoveComponent<AvatarRankBillboardTag>(entity);
                        entityManager.RemoveComponent<RankBillboardCD>(entity);
                    }
                }
            }
        }
    }
}
