/*
 * Adds a default ReceivedPushbackCD to an authoring object's converted entity when it carries
 * PhysicsVelocity plus either HealthCD or PetCD.
 */
using Vellatix.ECS.Components;
using VellatixConversion;
using Unity.Entities;
using Unity.Jobs;
using Unity.Physics;
using Unity.Transforms;
using UnityEngine;

public class ReceivePushbackPostConverter : VellatixPostConverter
{
    public override void PostConvert(GameObject authoring)
    {
        var entity = GetEntity(authoring);

        // Pets and entities with health both qualify, but either one still needs PhysicsVelocity.
        if (EntityManager.HasComponent<PhysicsVelocity>(entity) && (EntityManager.HasComponent<HealthCD>(entity) || EntityManager.HasComponent<PetCD>(entity)))
        {
            EntityManager.AddComponentData(entity, new ReceivedPushbackCD());
        }
    }
}
