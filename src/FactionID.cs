/// <summary>
/// Faction identifiers with explicit integers from None = 0 to Explosion = 25; __MAX_VALUE takes
/// the implicit value 26, one past the last faction, so it equals the number of members before it.
/// </summary>
public enum FactionID : int
{
    None = 0,
    Larva = 1,
    Caveling = 2,
    Slime = 3,
    Neutral = 4,
    Player = 5,
    OnlyAttacksPlayer = 6,
    Bird = 7,
    AttacksAllButNotAttacked = 8,
    MoldInfected = 9,
    NatureCaveling = 10,
    Merchant = 11,
    SeaCaveling = 12,
    AttacksAllButNotPlayer = 13,
    SeaCreature = 14,
    Scarab = 15,
    LavaCreature = 16,
    CanOnlyBeAttackedByPlayerOrExplosion = 17,
    UnfriendlyAgainstAll = 18,
    DesertCaveling = 19,
    CrystalCreature = 20,
    MushroomEnemy = 21,
    CoreBoss = 22,
    PlayerMinion = 23,
    PassageEnemy = 24,
    Explosion = 25,
    __MAX_VALUE
}
