/*
 * Checks that the ID constants in SfxTableID, AnimID and ParticleEffectID equal
 * Animator.StringToHash of their own names. It also checks that AnimID's debug name lookup names a
 * known id and falls back for an unknown one.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class IdHashTests
{
    [Fact]
    public void SfxTableIDHoldsTheHashOfEachSoundsName()
    {
        // none is excluded because it holds 0 rather than a hash.
        var fields = typeof(SfxTableID).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.Name != "none").ToList();
        Assert.True(fields.Count > 1000);
        foreach (var f in fields)
            Assert.Equal(Animator.StringToHash(f.Name), (int)f.GetValue(null));
        Assert.Equal(0, SfxTableID.none);
    }

    [Fact]
    public void AnimIDAndParticleEffectIDConstantsAreTheHashesOfTheirNames()
    {
        // Only literal constants are checked, and GetRawConstantValue reads them without any
        // instance.
        foreach (var type in new[] { typeof(AnimID), typeof(ParticleEffectID) })
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral))
                Assert.Equal(Animator.StringToHash(f.Name), (int)f.GetRawConstantValue());
    }

    [Fact]
    public void DebugGetNameNamesAKnownIdAndFallsBackForAnUnknownOne()
    {
        Assert.Equal("idle", AnimID.__debug_GetName(AnimID.idle).ToString());
        Assert.Equal("unknown: 0", AnimID.__debug_GetName(0).ToString());
    }
}
