/*
 * Converts an ImmuneToPushBackAuthoring object by giving its entity the ImmuneToPushBackCD
 * component; the authoring object's own fields are never read.
 */
using Vellatix.ECS.Components;
using VellatixConversion;
using Unity.Entities;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Transforms;
using UnityEngine;

public class ImmuneToPushBackConverter : SingleAuthoringComponentConverter<ImmuneToPushBackAuthoring>
{
    protected override void Convert(ImmuneToPushBackAuthoring authoring)
    {
        EnsureHasComponent<ImmuneToPushBackCD>();
    }
}
