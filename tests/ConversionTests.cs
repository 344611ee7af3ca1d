/*
 * Checks that authoring components on GameObjects convert into the expected entity components,
 * buffers and blob assets. Each test builds a GameObject and runs it through
 * GameObjectConversion.Convert into a client-simulation world. It then inspects the first
 * resulting entity, while the BlobAssetStore's Count shows how many blobs that conversion
 * registered. TestBodyAuthoring and its converter let one theory compose bodies from velocity,
 * health and pet components. The last two tests drive the billboard helpers and the pet index
 * structs directly.
 */
using System.Collections.Generic;
using System.Linq;
using PlacementIndicator;
using Unity.Collections;
using Unity.Entities;
using Unity.Physics;
using UnityEngine;
using Vellatix.ECS.Components;
using VellatixConversion;
using VellatixWorldGen;
using VellatixWorldGen.Components;
using Xunit;

/// <summary>
/// Flags set per theory row; each true flag makes TestBodyConverter add one component.
/// </summary>
public class TestBodyAuthoring : MonoBehaviour
{
    public bool velocity, health, pet;
}

public class TestBodyConverter : SingleAuthoringComponentConverter<TestBodyAuthoring>
{
    /// <summary>
    /// Adds one component per set flag, so a body can carry any mix of PhysicsVelocity, HealthCD
    /// and PetCD, or none of them.
    /// </summary>
    protected override void Convert(TestBodyAuthoring authoring)
    {
        if (authoring.velocity) AddComponentData(new PhysicsVelocity());
        if (authoring.health) AddComponentData(new HealthCD());
        if (authoring.pet) AddComponentData(new PetCD());
    }
}

public class ConversionTests
{
    /// <summary>
    /// xUnit builds a fresh instance for each test, so every test gets its own world and blob
    /// store, and store.Count reflects only that test's conversions.
    /// </summary>
    readonly EntityManager em = new World("Conversion", WorldSystemFilterFlags.ClientSimulation).EntityManager;
    readonly BlobAssetStore store = new BlobAssetStore();

    /// <summary>
    /// Takes the first entity of the conversion result as the GameObject's entity.
    /// </summary>
    Entity Convert(GameObject go) => GameObjectConversion.Convert(em, store, go)[0];

    [Fact]
    public void APlacementIndicatorBakesItsCurveIntoARegisteredBlob()
    {
        var authoring = new GameObject().AddComponent<PlacementIndicatorAuthoring>();
        authoring.axisToSpeed = new AnimationCurve(new Keyframe(0f, 0f, 0f, 2f), new Keyframe(1f, 3f, 1f, 0f), new Keyframe(2f, 3f));
        var entity = Convert(authoring.gameObject);
        var blob = em.GetComponentData<PlacementIndicatorCD>(entity).joystickAxisToSpeed;
        // Sample times include -1 and 5, outside the keyed range 0 to 2, and 0.3, 0.5 and 1.7,
        // between keys, so the baked blob must match the curve to five decimal places both between
        // keys and past its ends.
        foreach (var t in new[] { -1f, 0f, 0.3f, 0.5f, 1f, 1.7f, 5f })
            Assert.Equal(authoring.axisToSpeed.Evaluate(t), blob.Value.Evaluate(t), 5);
        // At a keyframe time the blob must return the key's value of 3 exactly, not just within
        // tolerance.
        Assert.Equal(3f, blob.Value.Evaluate(1f));
        // The curve is expected to register exactly one blob in the store.
        Assert.Equal(1, store.Count);
        Assert.True(em.HasComponent<PlacementIndicatorInterpolatedValueCD>(entity));
        Assert.True(em.HasComponent<PlacementIndicatorInterpolatedStateCD>(entity));
        Assert.True(em.HasComponent<PlacementIndicatorCurrentStateCD>(entity));
    }

    [Fact]
    public void DungeonRulesBecomeVariationAndAccumulatedProbabilityBlobs()
    {
        var authoring = new GameObject().AddComponent<DungeonReplaceObjectsAuthoring>();
        // The variation range is inclusive, so 2 to 5 expands to four equally weighted variations
        // 2, 3, 4 and 5, with running totals 0.25, 0.5, 0.75 and 1.
        authoring.replacements.Add(new DungeonReplaceObjectsAuthoring.Replacement
        {
            replaceID = (ObjectID)5, replaceVariation = 1, replaceWithID = (ObjectID)6,
            variation = new DungeonReplaceObjectsAuthoring.IntRange { min = 2, max = 5 }
        });
        // With advancedVariationControl set, the weighted list is used instead of the 0 to 9
        // range: weights 1, 1 and 2 sum to 4, giving cumulative probabilities 1/4, 2/4 and 4/4.
        authoring.replacements.Add(new DungeonReplaceObjectsAuthoring.Replacement
        {
            advancedVariationControl = true,
            variation = new DungeonReplaceObjectsAuthoring.IntRange { min = 0, max = 9 },
            weightedVariations = new WeightedVariationsList { value = new List<ValueWithWeight<int>> { new(7, 1f), new(8, 1f), new(9, 2f) } }
        });
        var rules = em.GetBuffer<DungeonReplaceObjectsBuffer>(Convert(authoring.gameObject)).ToArray();
        Assert.Equal(2, rules.Length);
        Assert.Equal((ObjectID)5, rules[0].replaceID);
        Assert.Equal(1, rules[0].replaceVariation);
        Assert.Equal((ObjectID)6, rules[0].replaceWithID);
        Assert.Equal(new[] { 2, 3, 4, 5 }, rules[0].replaceWithVariations.Value.ToArray());
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 1f }, rules[0].accumulatedVariationProbability.Value.ToArray());
        Assert.Equal(new[] { 7, 8, 9 }, rules[1].replaceWithVariations.Value.ToArray());
        Assert.Equal(new[] { 0.25f, 0.5f, 1f }, rules[1].accumulatedVariationProbability.Value.ToArray());
        // Each rule yields two blobs, one for variations and one for probabilities, so two rules
        // give four.
        Assert.Equal(4, store.Count);
    }

    [Fact]
    public void ImmuneToPushBackAddsItsTagOnce()
    {
        var go = new GameObject();
        go.AddComponent<ImmuneToPushBackAuthoring>();
        // A second copy of the authoring component must not break conversion; the entity still
        // ends up with the tag.
        go.AddComponent<ImmuneToPushBackAuthoring>();
        var entity = Convert(go);
        Assert.True(em.HasComponent<ImmuneToPushBackCD>(entity));
        Assert.False(em.HasComponent<ReceivedPushbackCD>(entity));
    }

    /// <summary>
    /// Only rows combining velocity with health or pet expect ReceivedPushbackCD; health and pet
    /// without velocity, or velocity alone, do not.
    /// </summary>
    [Theory]
    [InlineData(true, true, false, true)]
    [InlineData(true, false, true, true)]
    [InlineData(false, true, true, false)]
    [InlineData(true, false, false, false)]
    public void OnlyAMovingBodyWithHealthOrPetReceivesPushback(bool velocity, bool health, bool pet, bool receives)
    {
        var body = new GameObject().AddComponent<TestBodyAuthoring>();
        (body.velocity, body.health, body.pet) = (velocity, health, pet);
        Assert.Equal(receives, em.HasComponent<ReceivedPushbackCD>(Convert(body.gameObject)));
    }

    [Fact]
    public void BillboardComponentsAreAddedAndRemovedThroughACommandBufferAndAQuery()
    {
        var a = em.CreateEntity(typeof(HealthCD));
        var b = em.CreateEntity(typeof(HealthCD));
        var ecb = new EntityCommandBuffer(Allocator.Temp);
        // Rank and ping components are queued on the command buffer and appear on entity a only at
        // Playback.
        ecb.EnableRankBillboardComponents(a, true);
        ecb.EnablePingBillboardComponents(a, true);
        ecb.Playback(em);
        Assert.True(em.HasComponent<AvatarRankBillboardTag>(a) && em.HasComponent<RankBillboardCD>(a) && em.HasComponent<AvatarPingBillboardTag>(a));
        ecb.EnablePingBillboardComponents(a, false);
        ecb.Playback(em);
        Assert.False(em.HasComponent<AvatarPingBillboardTag>(a));

        // The query matches both a and b through HealthCD, so the query overload changes every
        // matching entity at once.
        var query = em.CreateEntityQuery(typeof(HealthCD));
        query.EnableRankBillboardComponents(em, true);
        Assert.True(em.HasComponent<AvatarRankBillboardTag>(b) && em.HasComponent<RankBillboardCD>(b));
        query.EnableRankBillboardComponents(em, false);
        // Disabling through the query also strips the rank components from a, which had been added
        // through the command buffer.
        Assert.False(em.HasComponent<AvatarRankBillboardTag>(a) || em.HasComponent<RankBillboardCD>(b));
    }

    [Fact]
    public void PetIndicesAreValidWhenSetAndInvalidAfterInvalidate()
    {
        var pet = new PetCD();
        pet.Initialize(3);
        Assert.True(pet.IsValid);
        pet.Invalidate();
        Assert.False(pet.IsValid);
        var skin = new PetSkinCD();
        skin.Initialize(0);
        Assert.True(skin.IsValid);
        // Skin index 0 counts as valid and -2 does not; Invalidate then stores -1 in skinIndex.
        skin.Initialize(-2);
        Assert.False(skin.IsValid);
        skin.Invalidate();
        Assert.Equal(-1, skin.skinIndex);
    }
}
