/// <summary>
/// Identifies bundles by implicit consecutive integer values, starting at zero in declaration
/// order.
/// </summary>
public enum ContentBundleID
{
   Classic,
   FullRelease,
   GiantCicadaBossDungeon,
   NatureBiomeCicadas,
   GuaranteedOases,
   MarkHealthItemScenesAsUnique,
   AbioticFactor,
   GuaranteedAliensArenas,
   Reserved1,
   Reserved2,
   Reserved3,
   EasterEggItemStartScene,
   EasterEggItemMakeAWish,
   /// <summary>
   /// Coming last, its implicit value is 13, the count of members declared before it.
   /// </summary>
   __MAX_VALUE
}
