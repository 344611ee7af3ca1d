/*
 * Declares the shared enums, constant ids and small serializable data structs that other code
 * compares, stores and switches on. These cover item categories, off-hand and secondary-use
 * mechanics, paint colors, pet talents, particle and puff effects, rarity, seasons and set
 * bonuses. No type here has methods, so all meaning lies in the numeric values. ObjectType puts
 * its categories in bands that start at round numbers, and ParticleEffectID fixes each value by
 * hand. The other enums count up from zero, or from an explicit start, so the order of their
 * members decides their values and changing that order changes what any stored number means.
 */
using System;
using Unity.Collections;
using UnityEngine;

	/// <summary>
	/// Members without an explicit value take the previous value plus one. So NonUsable is 0 and
	/// NonObtainable is 1, and each band continues from its explicit start: Helm is 100,
	/// BreastArmor 101 and Pouch 108. A new member added in the middle of a band shifts every later
	/// member of that band, but values in other bands stay the same.
	/// </summary>
	public enum ObjectType : int
	{
		/// <summary>
		/// Used for eyes, hair, tools, etc.
		/// </summary>
		NonUsable,
		/// <summary>
		/// Used for dev items.
		/// </summary>
		NonObtainable,
		// Gear
		Helm = 100,
		BreastArmor,
		PantsArmor,
		Necklace,
		Ring,
		Offhand,
		Bag,
		Lantern,
		Pouch,
		// Weapons
		MeleeWeapon = 500,
		RangeWeapon,
		SummoningWeapon,
		ThrowingWeapon,
		// Tools
		Shovel = 600,
		Hoe,
		CastingItem,
		MiningPick,
		PaintTool,
		FishingRod,
		BugNet,
		Sledge,
		RoofingTool,
		DrillTool,
		BeamWeapon,
		/// <summary>
		/// PlaceablePrefab starts a new band at 800, which puts Critter at 801 and Pet at 802.
		/// </summary>
		PlaceablePrefab = 800,
		Critter,
		Pet,
		// Creatures
		Creature = 900,
		// Food
		Eatable = 1100,
		/// <summary>
		/// WaterCan is 1200 and Bucket is 1201. Seeder then restarts at 1250, leaving 1202 to 1249
		/// free for more members here.
		/// </summary>
		WaterCan = 1200,
		Bucket,
		// Seeds
		Seeder = 1250,
		// Sellable
		Valuable = 1300,
		UniqueCraftingComponent = 1400,
		// Quest Items
		KeyItem = 1500,
		// Music
		Instrument = 1600,
		/// <summary>
		/// PlayerType stands far above all other bands at 6000.
		/// </summary>
		PlayerType = 6000,
	}

	/// <summary>
	/// Pairs an ObjectID with a count. The int amount has no range check in this struct, so zero or
	/// negative values can be stored.
	/// </summary>
	public struct ObjectWithAmount
	{
		public ObjectID objectID;
		public int amount;
	}

	/// <summary>
	/// None is 0, so a zero-initialized field reads as having no off-hand mechanic.
	/// </summary>
	public enum OffHandMechanic : int
	{
		None,
		Shield,
		Dash,
		Bait,
		Teleport,
		MinionDetonation,
	}

	/// <summary>
	/// Unpainted is 0, so a default value means no paint. __max__ comes out as 15, the count of
	/// members before it from Unpainted through Teal, so it can bound a loop or size a table over
	/// all colors.
	/// </summary>
	public enum PaintableColor : int
	{
		Unpainted,
		Yellow,
		Green,
		Red,
		Purple,
		Blue,
		Brown,
		White,
		Black,
		Orange,
		Cyan,
		Pink,
		Gray,
		Peach,
		Teal,
		__max__,
	}

	/// <summary>
	/// FullyShow is 0 and is therefore the default for an unset field.
	/// </summary>
	public enum PantsVisibility
	{
		FullyShow,
		Hide,
	}

    /// <summary>
    /// Uses int constants in a static class instead of an enum. The values are not sequential and
    /// some are negative, so no value follows from its position, and reordering the lines changes
    /// nothing. Each number must be kept exactly. Because these are const fields, the compiler
    /// copies the values into code that uses them, so that code must be rebuilt after any value
    /// here changes.
    /// </summary>
    public static class ParticleEffectID
    {
		public const int UnopenedChestParticles = 1209426541;
		public const int LegendaryBeamParticles = 29773474;
		public const int TorchParticles = -1387972981;
		public const int BurnEffect = -167531197;
		public const int BurnEffectLarge = 2019040665;
		public const int BurnEffectBoss = -1187056626;
		public const int HealingEffect = 2033479712;
		public const int HealingEffectLarge = -271907119;
		public const int HealingEffectBoss = -117689339;
		public const int LoveEffect = 1466502943;
		public const int LoveEffectLarge = -1870320253;
		public const int LoveEffectBoss = -589636279;
		public const int PoisonEffect = -1307402497;
		public const int PoisonEffectLarge = -973017979;
		public const int PoisonEffectBoss = -354420612;
		public const int SlimeSlowdownEffect = -335575272;
		public const int SlimeSlowdownEffectLarge = -1146729807;
		public const int SlimeSlowdownEffectBoss = 1273462259;
		public const int SlipperyMovementEffect = -1243187652;
		public const int SlipperyMovementEffectLarge = -2030937454;
		public const int SlipperyMovementEffectBoss = -949843562;
		public const int SnowEffect = 84043486;
		public const int SnowEffectLarge = -825143434;
		public const int SnowEffectBoss = 1447110193;
		public const int RadiationEffect = -673499801;
		public const int RadiationEffectLarge = 1005071485;
		public const int RadiationEffectBoss = 1625717350;
		public const int LavaSlimeBlobTrail = 1847689299;
		public const int BombSparks = 1174027548;
		public const int CrabBubbles = 1705690913;
		public const int RunParticles = 1130588153;
		public const int DrillSparks = 739905178;
		public const int DrillSmoke = 414140348;
		public const int MinionTrailGreen = -1391627191;
		public const int MinionTrailOrange = 1590808456;
		public const int Sparks = 1507886471;
		public const int MinionTrailBlue = 238162747;
		public const int BeamProjectileLoop = 165135771;
		public const int SmallGlitter = -740633351;
		public const int ArcaneArrowTrail = -1639700859;
		public const int FireSmokeTrail = -1701641496;
		public const int ElectricTrail = -14488102;
		public const int CoreBossScarabTrail = -1724137404;
		public const int EnergyProjectileTrail = 1888000924;
		public const int OrangeSmoke = 176157679;
		public const int ElectricTrailYellow = 15369942;
		public const int AcidProjectileTrail = 82768776;
		public const int ScarabBossProjectileTrail = -1594536776;
		public const int LavaSlimeBossProjectileTrail = -1660979919;
		public const int WhiteSmokeTrail = 1621171032;
		public const int SnowballProjectileTrail = 1366918967;
		public const int SunStaffProjectileTrail = -75551850;
		public const int VoidOrbProjectileAura = 577830953;
		public const int MinionProjectileTrailOrange = -1873815753;
		public const int HydraBossIceShardIdleFX = -1126653973;
		public const int IceShardProjectileTrail = -2101733635;
		public const int GalaxiteEnergyTrail = -1030342624;
		public const int FlintlockProjectileTrail = -2131775679;
		public const int RazorFlakeTrail = -846445344;
		public const int ScarabMortarTrail = 855424587;
		public const int FireSmokeSmallTrail = 1986147161;
		public const int MinionProjectileTrailPink = 1328394112;
		public const int MinionTrailPink = -1134057383;
		public const int BeamProjectileLoopPerformant = 1323153869;
		public const int CrystalStoneParticles = 803904785;
		public const int SandExplosionAnticipation = -1041384111;
		public const int SandExplosionAnticipationPerformant = -2117806031;
		public const int CicadaEmergeDust = 566236323;
		public const int CicadaMoveDust = 1853799078;
		public const int FireMitePitWalk = 2129769183;
	}

	/// <summary>
	/// Counts up from 0 in order: MeleeAttackSpeed is 0, CritChance 2, ApplyBurn 8, and
	/// LifeToOwnerOnPetHit, the last of 34 members, is 33. New talents belong at the end so earlier
	/// values keep their meaning.
	/// </summary>
	public enum PetTalent : int
	{
		MeleeAttackSpeed,
		RangeAttackSpeed,
		CritChance,
		CritDamage,
		MeleeDamage,
		RangeDamage,
		BossDamage,
		ChanceToDealTripleDamage,
		ApplyBurn,
		ApplyPoison,
		ApplyStun,
		ApplySlime,
		OrangeGlow,
		BlueGlow,
		StunDuration,
		DamageIncreaseAgainstStunned,
		MovementSpeed,
		ApplySlippery,
		DamageBasedOnTargetRemainingHealth,
		ChanceToConsumeBurning,
		PiercingProjectiles,
		StunAndSnareReduction,
		ChanceToGainManaOnAttack,
		ManaRegeneration,
		MagicDamage,
		MinionAttackSpeed,
		ApplyRadiationDamage,
		MinionCritChance,
		MinionCritDamage,
		MinionDamage,
		MinionBossDamage,
		MinionLifeSpan,
		LifeToOwnerOnMinionHit,
		LifeToOwnerOnPetHit,
	}
	/// <summary>
	/// Melee is 0, Range 1 and Buff 2, so a default field reads as Melee.
	/// </summary>
	public enum PetType : int
	{
		Melee,
		Range,
		Buff,
	}

	/// <summary>
	/// END comes out as 2, the number of members before it, so it can act as a count or an
	/// exclusive bound for the pheromone types.
	/// </summary>
	public enum PheromoneType : int
	{
		None,
		Player,
		END
	}
	/// <summary>
	/// Holds a character's chosen name and appearance in a fixed-size value type. The name uses
	/// FixedString32Bytes, which stores its text inline in at most 29 bytes of UTF-8. All fields
	/// are unmanaged, so the struct copies as plain data without heap references. Each appearance
	/// field is one byte, so any choice it selects must fit in 0 to 255.
	/// </summary>
	[Serializable]
	public struct PlayerCustomization
	{
		public FixedString32Bytes name; 
		public byte gender;
		public byte skinColor;
		public byte hair;
		public byte hairColor;
		public byte eyes;
		public byte eyesColor;
		public byte shirtColor;
		public byte shirtSkin;
		public byte pantsColor;
		public byte pantsSkin;
		public byte helm;
		public byte breastArmor;
		public byte pantsArmor; 
		public byte role;
	}

	/// <summary>
	/// HorizontalAndVertical is 0 and Free is 1. A zeroed field therefore means the first of the
	/// two.
	/// </summary>
	public enum ProjectileSpawnDirectionType : int
	{
		HorizontalAndVertical,
		Free,
	}

	/// <summary>
	/// None is 0, so a default value applies no spread. Random is 1 and SpiralDouble 4.
	/// </summary>
	public enum ProjectileSpreadType : int
	{
		None,
		Random,
		BackAndForth,
		Spiral,
		SpiralDouble,
	}

	/// <summary>
	/// Counts up from 0 with no explicit values, so each id equals its position. CircleDust is 0,
	/// HitStarPoof 2, and CommandMinionMoveArrow, the last of 365 members, is 364. Adding a member
	/// anywhere but the end renumbers every member after it, so any stored int would then name a
	/// different puff.
	/// </summary>
	public enum PuffID : int
	{
		CircleDust,
		SlowCircleDust,
		HitStarPoof,
		SlowStarPoof,
		Firework,
		WhiteFur,
		DustGeyser,
		ScreenEdgePoof,
		DirtFootstep,
		SlimeFootstep,
		AcidFootstep,
		PoisonFootstep,
		CarryableBurst,
		ExploPoofAdditive,
		BurnSmoke,
		RocksSmallExplode,
		DirtItemDust,
		DirtBlockDust,
		DirtBlockLargeDust,
		DirtBlockDebris,
		DirtBlockDebrisBox,
		DirtFloorTilesDebris,
		WoodDebris,
		Sparks,
		BloodSpurt,
		SlimeExplosion,
		MushroomDebris,
		SmallWhitePuff,
		SmallPurplePuff,
		MediumPurplePuff,
		SmallBrownPuff,
		SmallRedPuff,
		SparksMachine,
		AncientSparks,
		AncientFlashingSparks,
		AncientBurst,
		SmallWaterSplash,
		WaterDrip,
		WaterRipple,
		SmallYellowWaterSplash,
		YellowWaterDrip,
		YellowWaterRipple,
		SmallMoldWaterSplash,
		MoldWaterDrip,
		MoldWaterRipple,
		LeafDebris,
		CoreUISlotFilled,
		UISlotDust,
		SmallAncientEnergy,
		SmallAncientSmoke,
		EnergyExplosion,
		SmallEnergyExplosion,
		SmallDirtSmoke,
		PotDebris,
		AcidExplosion,
		AcidPuff,
		DirtImpact,
		StoneImpact,
		AmberDebris,
		CrystalDebris,
		MusketFire,
		GrubzookaFire,
		StoneBlockDust,
		StoneBlockDebris,
		StoneBlockDebrisBox,
		StoneFloorTilesDebris,
		PoisonSlimeExplosion,
		GrassBlockDebrisBox,
		GrassFloorTilesDebris,
		LeafBlockDebrisBox,
		NaturePlantPuff,
		BlueFur,
		YellowFur,
		BigBlueFur,
		BigYellowFur,
		FireFloaters,
		SmallGreenPuff,
		SmallBluePuff,
		SmallYellowPuff,
		AncientSmoke,
		ShinyPuff,
		KelpDebris,
		MediumBluePuff,
		CoralDebris,
		SandBlockDust,
		SandBlockDebrisBox,
		SandFloorTilesDebris,
		ClayBlockDust,
		ClayBlockDebrisBox,
		ClayFloorTilesDebris,
		SmallFireExplosion,
		ClayFootstep,
		GrassFootstep,
		SandFootstep,
		BloodFootstep,
		StoneFootstep,
		Explosion_Medium,
		SlipperyPuff,
		WaterImpact,
		WhiteSmoke,
		LavaRipple,
		SmallLavaSplash,
		StoneImpactSmall,
		BrownLeafDebris,
		DesertPlantPuff,
		DesertStoneImpactSmall,
		DesertStoneImpact,
		SmallBlackPuff,
		BlackWoodDebris,
		BluePotDebris,
		YellowPotDebris,
		GreyWoodDebris,
		PinkLeafDebris,
		WhiteLeafDebris,
		Confetti,
		Confetti2,
		HalloweenConfetti,
		HalloweenConfetti2,
		SmallColorfulExplosion,
		BlackDebris,
		BrownPotDebris,
		ChristmasConfetti,
		ChristmasConfetti2,
		Snowflakes,
		SnowLinger,
		SnowBlockDebrisBox,
		SnowBlockDust,
		SnowItemDust,
		LuxaryConfetti,
		LuxaryConfetti2,
		MerchantSpawn,
		Sleeping,
		SlipperySlimeFootstep,
		Hearts,
		ValentineConfetti,
		ValentineConfetti2,
		EnergyPillarFlash,
		RoseLeafDebris,
		RoseLeafBlockDebrisBox,
		RoseFootstep,
		Note,
		NoteRed,
		NoteUI,
		Parry,
		BeachBlockDust,
		BeachBlockDebrisBox,
		BeachFloorTilesDebris,
		BeachFootstep,
		LimestoneBlockDust,
		LimestoneBlockDebrisBox,
		LavaStoneBlockDust,
		LavaStoneBlockDebrisBox,
		LavaStoneFloorTilesDebris,
		LavaStoneFootstep,
		BlueLeafDebris,
		ScarletBlockDust,
		ScarletBlockDebrisBox,
		ScarletFloorTilesDebris,
		ColorfulEnergyPillarFlash,
		CherryWhiteLeafDebris,
		CherryWhiteLeafBlockDebrisBox,
		GoldenLeafDebris,
		AttackEffect,
		BloodExplosion,
		Footstep,
		EggBrownDebris,
		GlassBlockDebrisBox,
		GlassFloorTilesDebris,
		GainTalentEffect,
		LavaDrip,
		EggWhiteDebris,
		EggGreenDebris,
		BossExplosionRed,
		BossExplosionBlue,
		OrangeSlime,
		OrangeSlimeSmall,
		RedShockwave,
		PinkFur,
		GhormDeathFlesh,
		GhormDeathCarapace,
		HiveMotherDeathFlesh,
		HiveMotherDeathCarapace,
		OmorothDeathFlesh,
		OmorothDeathCarapace,
		WindupRipple,
		PurpleSlime,
		PurpleSlimeSmall,
		BlueSlime,
		BlueSlimeSmall,
		LavaSlime,
		LavaSlimeSmall,
		RaAkarDeathGreen,
		RaAkarDeathOrange,
		AzeosDeathBlue,
		AzeosDeathYellow,
		HeartsLingering,
		HatchYellowEgg,
		HatchBlackEgg,
		HatchBlueEgg,
		HatchOrangeEgg,
		HatchPurpleEgg,
		YellowWoodDebris,
		OrangeSlipperyPuff,
		ColorfulSmoke,
		FireFloaters2,
		CrystalBlockDust,
		CrystalBlockDebrisBox,
		CrystalFloorTilesDebris,
		GlowingWoodDebris,
		BlueDebris,
		EnergyParticles,
		EnergyBurst,
		CrystalSolariteBigDebris,
		CrystalSolariteSmallDebris,
		CrystalSolariteDust,
		SnakeDeathFlesh,
		SnakeDeathCarapace,
		CrystalGrassDebris,
		CoralDebrisPurple,
		CoralDebrisRedBlue,
		CoralDebrisOrange,
		CaptureAnimal,
		ElectricSpark,
		CrystalSpikeBreak,
		PinkSpark,
		CrystalSolariteDustSphere,
		yellowSphereFlash,
		PurpleLargePuff,
		EnergyProjectileImpact,
		RadiationCrystalBurst,
		CrystalDebrisPaleBlue,
		CrystalDebrisPaleBlueSmall,
		SingingCrystalEffect,
		SlimeBlobDeathOrange,
		SlimeBlobDeathRed,
		SlimeBlobDeathBlue,
		SlimeBlobDeathPurple,
		SlimeBlobDeathLava,
		SlimeBlobDeathSnow,
		RadiationCrystalBurstBig,
		EerieWoodDebris,
		EerieBats,
		HydraDeathIce,
		HydraDeathLava,
		HydraDeathNature,
		BossExplosionMini,
		IceMortarImpact,
		LavaMortarImpact,
		IceMortarDebris,
		CastRune,
		CoreBossArmorChunk,
		AncientEnergyBurst,
		AncientEnergyRing,
		VoidSpawn,
		LunarPoof,
		MeteorDestroy,
		unused1,
		VoidOrbProjectileDeath,
		CoreOrbHitDebris,
		CoreOrbSpawn,
		LiquidMetalBasinBreak,
		LiquidMetalVentBreak,
		PandoriumDebris,
		SulfurBudBreak,
		SulfurTreeBreak,
		PassageBlockDebris,
		PassageBlockDust,
		FeatherTreeBreakPurple,
		FeatherTreeSmallBreakPurple,
		BarnacleGrassDebris,
		SulfurBudExplode,
		MinionSpawnParticles,
		FeatherTreeBreakCyan,
		FeatherTreeSmallBreakCyan,
		Cytoplasm,
		CytoplasmSmall,
		AmoebaEruptBrain,
		AmoebaWormPop,
		EnergyRipple,
		RiftTeleportStart,
		PassageSediment,
		AmoebaBombSpawn,
		JungleTreeBreak,
		StoneChunk,
		PandoriumCrystalSpark,
		WallBossSummonPop,
		DarkGlowFlameOrange,
		DarkGlowSpikeOrange,
		DarkGlowFlameBlue,
		DarkGlowSpikeBlue,
		DarkGlowFlameGreen,
		DarkGlowSpikeGreen,
		DarkGlowClawGreen,
		WallBossHeadDeath,
		WallBossHeadSegmentDeath,
		SpawnRuneAzeos,
		SpawnRuneOmoroth,
		SpawnRuneRaAkar,
		BossExplosionMiniHorizontal,
		BeamProjectileStart,
		BeamProjectileEnd,
		WallBossHit,
		ImpactBasicStaffProjectile,
		ImpactArcaneStaffProjectile,
		ImpactCoreBossElectricProjectile,
		unused2,
		ImpactEnergyProjectileBlue,
		ImpactFireballProjectile,
		ImpactLegendaryEnergyProjectile,
		SpawnIceShardPojectile,
		ImpactSunStaffProjectile,
		ImpactCoreBossScarabProjectile,
		SpawnCoreBossScarabProjectile,
		ImpactElectricProjectileYellow,
		HydrabossIceShardSpawn,
		ImpactGalaxiteEnergyProjectile,
		FireEmber,
		FireSmoke,
		WaterSplashMist,
		WaterSplash,
		OmorothTentacleFlesh,
		GhostSparks,
		PurpleSmoke,
		MeteorDestroyWarmup,
		AzeosAfterImageLanding,
		DarkGlowFlamePink,
		DarkGlowSpikePink,
		RunesongBurst,
		MaxHealthUp,
		MushroomDebrisLarge,
		geyserSmall,
		Explosion_Small,
		Explosion_Large,
		Explosion_Sun,
		Explosion_Sulfur,
		Explosion_SulfurSmall,
		Explosion_Charm,
		Explosion_Fiery,
		Explosion_Scatter,
		Explosion_Stun,
		Explosion_Poison,
		Explosion_Void,
		Explosion_Blunder,
		VoidPreExplosion,
		Explosion_MinionDetonation,
		OasisBlockDust,
		OasisBlockDebrisBox,
		OasisSucculentBreak,
		WaterReedBreak,
		NutsBolts,
		NymphDeath,
		NymphSpawn,
		CicadaDeath,
		GiantCicadaBossDeathBody,
		GiantCicadaBossDeathArm,
		GiantCicadaBossDeathHead,
		GiantCicadaBossDeathBulb,
		CicadaBuzzPreAttack,
		CicadaBuzzAttack,
		DirtImpactSmall,
		OasisFootstep,
		Explosion_DesertWall,
		Explosion_NatureWall,
		MediumGreenPuff,
		CommandMinionMoveArrow,
	}
	/// <summary>
	/// Describes one puff request: which PuffID to play, a Vector3 offset and how many particles.
	/// particleCount is a plain int with no bound set here, so zero or negative counts are not
	/// rejected by this struct.
	/// </summary>
	[Serializable]
	public struct PuffParams
	{
		public PuffID puff;
		public Vector3 relativePosition;
		public int particleCount;
	}
	/// <summary>
	/// Poor is set to -1 so that Common falls on 0, making Common the default for a zeroed field.
	/// The later members follow as Uncommon 1, Rare 2, Epic 3 and Legendary 4, so a higher value
	/// always means a higher rarity.
	/// </summary>
	public enum Rarity : int
	{
		Poor = -1,
		Common,
		Uncommon,
		Rare,
		Epic,
		Legendary,
	}
	/// <summary>
	/// Wraps a single int in its own serializable struct, which gives the id a type distinct from
	/// other ints in fields and method signatures.
	/// </summary>
	[Serializable]
	public struct SFXTableIDField
	{
		public int value;
	}
	/// <summary>
	/// None is 0, the default when no season is set, and LunarNewYear, the last member, is 7.
	/// </summary>
	public enum Season : int
	{
		None,
		Easter,
		Halloween,
		Christmas,
		Valentine,
		Anniversary,
		CherryBlossom,
		LunarNewYear,
	}

	/// <summary>
	/// None is 0, WindUp 1, SpawnMinion 2 and Equip 3, so a zeroed field means no secondary use.
	/// </summary>
	public enum SecondaryUseMechanic : int
	{
		None,
		WindUp,
		SpawnMinion,
		Equip,
	}
	/// <summary>
	/// Counts from None at 0 through 18 members, ending with WindupThrow at 17. Like the other
	/// implicit enums, new terms belong at the end.
	/// </summary>
	public enum SecondaryUseTerm : int
	{
		None,
		ChargedMultishot,
		PiercingShot,
		ExplosiveBolt,
		ArcSlash,
		ChargedShot,
		ChargedThrust,
		TrailingCrystals,
		MeleeMinion,
		RangedMinion,
		OrbitingMinion,
		BouncingShot,
		EqiupGear,
		PoisonMinion,
		FireMiteMinion,
		TrailingSong,
		SpinFlurry,
		WindupThrow,
	}

	/// <summary>
	/// SetBonusIDs are a hardcoded enum because we have to refer to them  in code
	/// </summary>
	public enum SetBonusID
	{
		/// <summary>
		/// None and IronArmorSet are set explicitly to 0 and 1. The rest follow by one each, so
		/// RockAndStoneRings is 2, CarapaceArmorSet 9 and BlastSet 56, and a new set added anywhere
		/// but the end would renumber all later sets.
		/// </summary>
		None = 0,
		IronArmorSet = 1,
		RockAndStoneRings,
		LarvaRingAndNecklace,
		SlimeRingAndNecklace,
		LarvaSuit,
		MoldRingAndNecklace,
		ScarletArmorSet,
		AncientGemRingAndNecklace,
		CarapaceArmorSet,
		HunterSet,
		IvySet,
		SkullRingAndNecklace,
		OctarineSet,
		EasterSet,
		MorphaSet,
		DiverSet,
		ScholarSet,
		OctopusSet,
		KingSlimeSet,
		GalaxiteSet,
		AssassinSet,
		LavaSet,
		NomadSet,
		FlameSet,
		MinerSet,
		ScarabSet,
		SamhainSet,
		Godsent,
		CupidSet,
		PotSet,
		GolemSet,
		HiveBoneSet,
		MoldSet,
		CrystalSet,
		TamerSet,
		RangerSet,
		CookingPotSet,
		RadiationSet,
		AlienTechSet,
		HydraBoneSet,
		HydraJewelrySet,
		CoreCommanderSet,
		MageLowSet,
		MageMidSet,
		MageHighSet,
		SummonerLowSet,
		SummonerMidSet,
		SummonerHighSet,
		PandoriumSet,
		SoaringSet,
		ChieftainSet,
		SulfurSet,
		SwampMageSet,
		DesertGuardianSet,
		DancerSet,
		BlastSet,
	}
