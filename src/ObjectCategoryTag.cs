/// <summary>
/// Category tags for objects such as materials, creatures, armor pieces, cooked food rarity and
/// cattle food; values are implicit and count up from None = 0, so inserting a member in the middle
/// shifts every later value.
/// </summary>
public enum ObjectCategoryTag {
    None,
    Dirt,
    Wood,
    Stone,
    Ruins,
    Greenery,
    Obsidian,
    Player,
    HostileCreature,
    LarvaHive,
    DefensiveStructure,
    Ore,
    LightSource,
    Destructible,
    DamageCantGoThrough,
    TileBlock,
    Seed,
    UncommonOrLowerCookedFood,
    RareOrHigherCookedFood,
    Helm,
    BreastArmor,
    PantsArmor,
    Fish,
    DecorativePlant,
    CookingIngredient,
    CanBeSalvaged,
    MusicSheet,
    MelodyListener,
    PetEgg,
    Sand,
    CattlePlantFood,
    Insect,
    Cattle,
    CattleKelpFood,
    CanBeUpgraded,
    CanBePutIntoEnemySpawnerPlatform,
    Bomb,
    Plant,
    Valuable,
    Merchant,
    NonHostileCreature,
    Pet
}
