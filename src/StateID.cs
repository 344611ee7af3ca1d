/// <summary>
/// Identifies entity states with explicit, sparse values, grouped by the existing comments into
/// general behaviours and per-boss or pet sets, from Idle at 0 up to 421. Because every value is
/// written out, adding a member never renumbers the existing ones.
/// </summary>
public enum StateID
{    
    Idle = 0,
    IdleInCombat = 1,
    IdleWhenNearbyPlayer = 2,
    Sleep = 3,
    Eat = 4,

    RandomPathWalking = 10,

    Teleport = 15,

    JumpAttack = 20,
    SlimeBossJump = 25,
    SlimeBossTauntJump = 26,

    Death = 30,

    TookDamage = 40,

    RandomWalking = 50,
    RandomFollowing = 51,
    Charge = 52,
    IdleEmoting = 55,
    AlertEmoting = 56,
    CombatEmoting = 57,

	HatchWhenPlayerNearby = 60,
	Explode = 61,

	Chase = 70,
    MeleeAttack = 80,
    MeleeAttackContinuous = 81,

    RangeAttack = 85,
    HealOtherEntity = 86,
    BeamAttack = 87,
    
    ActivatedByElectricity = 90,
    
    
    // Creature
    SnakeMovement = 100,
    BossLarvaSpawn = 101,
    
    
    /// <summary>
    /// Stunned is 111, leaving 102 through 110 unused after BossLarvaSpawn.
    /// </summary>
    Stunned = 111,
    
    DamageObject = 120,
    
    MoveTo = 130,
    
    LarvaHiveEggHatch = 140,
    LarvaHiveBossHatchEgg = 150,
    
    ShootMortarProjectile = 160,
    
    Enrage = 170,
    PhaseTransition = 171,
    StageTransition = 172,
    
    // Bird Boss
    BirdBossFlyingAbove = 190,
    BirdBossAppear = 191,
    BirdBossSpawnBeams = 192,
    BirdBossSpawnStones = 193,
    
    // Octopus Boss
    OctopusBossLurkingBelow = 195,
    OctopusBossAppear = 196,
    OctopusBossSpawnTentacles = 197,    
    
    
    /// <summary>
    /// Bush starts a run of consecutive values, 200 through 203.
    /// </summary>
    Bush = 200,
    
    PlaceObject = 201,
    
    Spawn = 202,
    
    FollowPheromone = 203,
    
    // Scarab Boss
    ScarabBossBuried = 220,
    ScarabBossAppear = 221,
    ScarabBossSpawnBombScarabs = 222,
    ScarabBossCharge = 223,
    
    // Giant Cicada Boss
    GiantCicadaBossAppear = 225,
    
    // Hydra
    HydraBossBuriedCombat = 230,
    HydraBossBuriedRoaming = 231,
    Vulnerable = 232,
    SnakeBossMove = 240,
    
    
    // Pet
    PetWalk = 300,
    PlayAnimation = 301,
    Roaming = 302,
	Breed = 303,
	Evolve = 304,

    CoreBossSpawnBeams = 400,
    CoreBossSpawnVoid = 401,
    
    GiantCicadaBossSlamArms = 420,
    
    /// <summary>
    /// MoveToPositionFromCommand is 421, the highest value; there is no count or max member, so the
    /// range cannot be read from the enum itself.
    /// </summary>
    MoveToPositionFromCommand = 421,
}
