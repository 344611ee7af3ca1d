using UnityEngine;

/* This file exists to facilitate storing SoundIDs as serialized ints */

public static class SfxTableID
{
    //Do not edit - Setup of all SoundIDs.
    public static void Init(){}


    //Do not edit - Available SoundID ints registered here to be defined in the tables.
    public static readonly int none = 0;

    public static readonly int AFSFXEquippingNVGGoggles = Animator.StringToHash("AFSFXEquippingNVGGoggles");

    public static readonly int AFSFXPestAnticipation = Animator.StringToHash("AFSFXPestAnticipation");

    public static readonly int AFSFXPestAttack = Animator.StringToHash("AFSFXPestAttack");

    public static readonly int AFSFXPestDeath = Animator.StringToHash("AFSFXPestDeath");

    public static readonly int AFSFXPestElectricity = Animator.StringToHash("AFSFXPestElectricity");

    public static readonly int AFSFXPestHappy = Animator.StringToHash("AFSFXPestHappy");

    public static readonly int AFSFXPestHurt = Animator.StringToHash("AFSFXPestHurt");

    public static readonly int AFSFXPestIdle = Animator.StringToHash("AFSFXPestIdle");

    public static readonly int AFSFXPestPetted = Animator.StringToHash("AFSFXPestPetted");

    public static readonly int AFSFXPortalAppear = Animator.StringToHash("AFSFXPortalAppear");

    public static readonly int AFSFXPortalLoop = Animator.StringToHash("AFSFXPortalLoop");

    public static readonly int AFSFXPortalTeleport = Animator.StringToHash("AFSFXPortalTeleport");

    public static readonly int AFSFXQuillRifleHit = Animator.StringToHash("AFSFXQuillRifleHit");

    public static readonly int AFSFXQuillRifleReady = Animator.StringToHash("AFSFXQuillRifleReady");

    public static readonly int AFSFXQuillRifleShoot = Animator.StringToHash("AFSFXQuillRifleShoot");

    public static readonly int AFSFXVendingMachineAccept = Animator.StringToHash("AFSFXVendingMachineAccept");

    public static readonly int birdBossStoneSpawn = Animator.StringToHash("birdBossStoneSpawn");

    public static readonly int largeBombExplode = Animator.StringToHash("largeBombExplode");

    public static readonly int largeBombFuse = Animator.StringToHash("largeBombFuse");

    public static readonly int largeBombTick = Animator.StringToHash("largeBombTick");

    public static readonly int mediumBombExplode = Animator.StringToHash("mediumBombExplode");

    public static readonly int mediumBombFuse = Animator.StringToHash("mediumBombFuse");

    public static readonly int mediumBombTick = Animator.StringToHash("mediumBombTick");

    public static readonly int seekerBombFuse = Animator.StringToHash("seekerBombFuse");

    public static readonly int smallBombExplode = Animator.StringToHash("smallBombExplode");

    public static readonly int smallBombFuse = Animator.StringToHash("smallBombFuse");

    public static readonly int smallBombTick = Animator.StringToHash("smallBombTick");

    public static readonly int sulfurBombExplode = Animator.StringToHash("sulfurBombExplode");

    public static readonly int sulfurBombFuse = Animator.StringToHash("sulfurBombFuse");

    public static readonly int sulfurBombTick = Animator.StringToHash("sulfurBombTick");

    public static readonly int voidBombExplode = Animator.StringToHash("voidBombExplode");

    public static readonly int voidBombFuse = Animator.StringToHash("voidBombFuse");

    public static readonly int voidBombPreExplode = Animator.StringToHash("voidBombPreExplode");

    public static readonly int voidBombTick = Animator.StringToHash("voidBombTick");

    public static readonly int bossEnding = Animator.StringToHash("bossEnding");

    public static readonly int bubbleStream = Animator.StringToHash("bubbleStream");

    public static readonly int christmasPresent = Animator.StringToHash("christmasPresent");

    public static readonly int christmasPresentLuxary = Animator.StringToHash("christmasPresentLuxary");

    public static readonly int cicadaEmerge = Animator.StringToHash("cicadaEmerge");

    public static readonly int coreAudioLoop = Animator.StringToHash("coreAudioLoop");

    public static readonly int coreAudioLoopOutro = Animator.StringToHash("coreAudioLoopOutro");

    public static readonly int crystalSnailShellBreaking = Animator.StringToHash("crystalSnailShellBreaking");

    public static readonly int alienTechDestructibleDeath = Animator.StringToHash("alienTechDestructibleDeath");

    public static readonly int alienTechLargeDestructibleDeath = Animator.StringToHash("alienTechLargeDestructibleDeath");

    public static readonly int amberBoulderDeath = Animator.StringToHash("amberBoulderDeath");

    public static readonly int amoebaDeath = Animator.StringToHash("amoebaDeath");

    public static readonly int amoebaGiantDeath = Animator.StringToHash("amoebaGiantDeath");

    public static readonly int ancientDestructibleDeath = Animator.StringToHash("ancientDestructibleDeath");

    public static readonly int ancientGolemDeath = Animator.StringToHash("ancientGolemDeath");

    public static readonly int bigFloorTileCavelingDeath = Animator.StringToHash("bigFloorTileCavelingDeath");

    public static readonly int bigFloorTileGemstoneDeath = Animator.StringToHash("bigFloorTileGemstoneDeath");

    public static readonly int bigFloorTileScholarDeath = Animator.StringToHash("bigFloorTileScholarDeath");

    public static readonly int bigJungleTreeDeath = Animator.StringToHash("bigJungleTreeDeath");

    public static readonly int birdBossDeath = Animator.StringToHash("birdBossDeath");

    public static readonly int birdBossStoneDeath = Animator.StringToHash("birdBossStoneDeath");

    public static readonly int birdPoopDeath = Animator.StringToHash("birdPoopDeath");

    public static readonly int blunderBombDeath = Animator.StringToHash("blunderBombDeath");

    public static readonly int bombDeath = Animator.StringToHash("bombDeath");

    public static readonly int bombScarabDeath = Animator.StringToHash("bombScarabDeath");

    public static readonly int bossDeathAnticipation = Animator.StringToHash("bossDeathAnticipation");

    public static readonly int bossLarvaDeath = Animator.StringToHash("bossLarvaDeath");

    public static readonly int brokenCoreDeath = Animator.StringToHash("brokenCoreDeath");

    public static readonly int brokenCoreSentry1Death = Animator.StringToHash("brokenCoreSentry1Death");

    public static readonly int brokenCoreSentry2Death = Animator.StringToHash("brokenCoreSentry2Death");

    public static readonly int brokenGraveDeath = Animator.StringToHash("brokenGraveDeath");

    public static readonly int brokenStonePillarDeath = Animator.StringToHash("brokenStonePillarDeath");

    public static readonly int bubbleCrabDeath = Animator.StringToHash("bubbleCrabDeath");

    public static readonly int bushDeath = Animator.StringToHash("bushDeath");

    public static readonly int butterflyDeath = Animator.StringToHash("butterflyDeath");

    public static readonly int cavelingAssassinDeath = Animator.StringToHash("cavelingAssassinDeath");

    public static readonly int cavelingBedDeath = Animator.StringToHash("cavelingBedDeath");

    public static readonly int cavelingBruteDeath = Animator.StringToHash("cavelingBruteDeath");

    public static readonly int cavelingChairDeath = Animator.StringToHash("cavelingChairDeath");

    public static readonly int cavelingDeath = Animator.StringToHash("cavelingDeath");

    public static readonly int cavelingFloorTileDarkDeath = Animator.StringToHash("cavelingFloorTileDarkDeath");

    public static readonly int cavelingFloorTileDeath = Animator.StringToHash("cavelingFloorTileDeath");

    public static readonly int cavelingGardenerDeath = Animator.StringToHash("cavelingGardenerDeath");

    public static readonly int cavelingHunterDeath = Animator.StringToHash("cavelingHunterDeath");

    public static readonly int cavelingMerchantDeath = Animator.StringToHash("cavelingMerchantDeath");

    public static readonly int cavelingMonumentBrokenDeath = Animator.StringToHash("cavelingMonumentBrokenDeath");

    public static readonly int cavelingMonumentDeath = Animator.StringToHash("cavelingMonumentDeath");

    public static readonly int cavelingPotDeath = Animator.StringToHash("cavelingPotDeath");

    public static readonly int cavelingScholarDeath = Animator.StringToHash("cavelingScholarDeath");

    public static readonly int cavelingShamanDeath = Animator.StringToHash("cavelingShamanDeath");

    public static readonly int cavelingShipBeachedDeath = Animator.StringToHash("cavelingShipBeachedDeath");

    public static readonly int cavelingShipDeath = Animator.StringToHash("cavelingShipDeath");

    public static readonly int cavelingShortWallDeath = Animator.StringToHash("cavelingShortWallDeath");

    public static readonly int cavelingSkirmisherDeath = Animator.StringToHash("cavelingSkirmisherDeath");

    public static readonly int cavelingSpearmanDeath = Animator.StringToHash("cavelingSpearmanDeath");

    public static readonly int cavelingTableDeath = Animator.StringToHash("cavelingTableDeath");

    public static readonly int cavelingThroneDeath = Animator.StringToHash("cavelingThroneDeath");

    public static readonly int cavelingToiletDeath = Animator.StringToHash("cavelingToiletDeath");

    public static readonly int cavelingWallDeath = Animator.StringToHash("cavelingWallDeath");

    public static readonly int cherryTreeDeath = Animator.StringToHash("cherryTreeDeath");

    public static readonly int christmasFireplaceDeath = Animator.StringToHash("christmasFireplaceDeath");

    public static readonly int christmasSnowmanDeath = Animator.StringToHash("christmasSnowmanDeath");

    public static readonly int christmasTreeDeath = Animator.StringToHash("christmasTreeDeath");

    public static readonly int chronicleGalleryDeath = Animator.StringToHash("chronicleGalleryDeath");

    public static readonly int cicadaChargeAttackLanding = Animator.StringToHash("cicadaChargeAttackLanding");

    public static readonly int cicadaEnemyDeath = Animator.StringToHash("cicadaEnemyDeath");

    public static readonly int cicadaNymphDeath = Animator.StringToHash("cicadaNymphDeath");

    public static readonly int cicadaWalk = Animator.StringToHash("cicadaWalk");

    public static readonly int cityDestructibleDeath = Animator.StringToHash("cityDestructibleDeath");

    public static readonly int clayPotDeath = Animator.StringToHash("clayPotDeath");

    public static readonly int clayWormDeath = Animator.StringToHash("clayWormDeath");

    public static readonly int cocoonDeath = Animator.StringToHash("cocoonDeath");

    public static readonly int colossCicadaDeath = Animator.StringToHash("colossCicadaDeath");

    public static readonly int crabEnemyDeath = Animator.StringToHash("crabEnemyDeath");

    public static readonly int critterBeetleDeath = Animator.StringToHash("critterBeetleDeath");

    public static readonly int critterCentipedeDeath = Animator.StringToHash("critterCentipedeDeath");

    public static readonly int critterCockroachDeath = Animator.StringToHash("critterCockroachDeath");

    public static readonly int critterCrabDeath = Animator.StringToHash("critterCrabDeath");

    public static readonly int critterGrasshopperDeath = Animator.StringToHash("critterGrasshopperDeath");

    public static readonly int critterLarvaDeath = Animator.StringToHash("critterLarvaDeath");

    public static readonly int critterScorpionDeath = Animator.StringToHash("critterScorpionDeath");

    public static readonly int critterWormDeath = Animator.StringToHash("critterWormDeath");

    public static readonly int crystalBigSnailDeath = Animator.StringToHash("crystalBigSnailDeath");

    public static readonly int crystalLampDeath = Animator.StringToHash("crystalLampDeath");

    public static readonly int crystalMeteorBoulderDeath = Animator.StringToHash("crystalMeteorBoulderDeath");

    public static readonly int defaultDeath = Animator.StringToHash("defaultDeath");

    public static readonly int desertBruteDeath = Animator.StringToHash("desertBruteDeath");

    public static readonly int desertBushDeath = Animator.StringToHash("desertBushDeath");

    public static readonly int desertDestructibleDeath = Animator.StringToHash("desertDestructibleDeath");

    public static readonly int desertTempleDestructibleDeath = Animator.StringToHash("desertTempleDestructibleDeath");

    public static readonly int diggingSpotDeath = Animator.StringToHash("diggingSpotDeath");

    public static readonly int dynamitePackDeath = Animator.StringToHash("dynamitePackDeath");

    public static readonly int emberPitDeath = Animator.StringToHash("emberPitDeath");

    public static readonly int emptyGraveDeath = Animator.StringToHash("emptyGraveDeath");

    public static readonly int fireAoeDamageDeath = Animator.StringToHash("fireAoeDamageDeath");

    public static readonly int fireflyDeath = Animator.StringToHash("fireflyDeath");

    public static readonly int fishingMerchantDeath = Animator.StringToHash("fishingMerchantDeath");

    public static readonly int fishingNetRackDeath = Animator.StringToHash("fishingNetRackDeath");

    public static readonly int ghostCavelingDeath = Animator.StringToHash("ghostCavelingDeath");

    public static readonly int ghostScholarDeath = Animator.StringToHash("ghostScholarDeath");

    public static readonly int giantMushroomDeath = Animator.StringToHash("giantMushroomDeath");

    public static readonly int graveTreeDeath = Animator.StringToHash("graveTreeDeath");

    public static readonly int grimyPillarDeath = Animator.StringToHash("grimyPillarDeath");

    public static readonly int hiveDestructibleDeath = Animator.StringToHash("hiveDestructibleDeath");

    public static readonly int hiveVeinDeath = Animator.StringToHash("hiveVeinDeath");

    public static readonly int infectedCavelingDeath = Animator.StringToHash("infectedCavelingDeath");

    public static readonly int infoBoardBrokenDeath = Animator.StringToHash("infoBoardBrokenDeath");

    public static readonly int infoBoardLargeDeath = Animator.StringToHash("infoBoardLargeDeath");

    public static readonly int infoBoardSmallDeath = Animator.StringToHash("infoBoardSmallDeath");

    public static readonly int intactGraveDeath = Animator.StringToHash("intactGraveDeath");

    public static readonly int jellyfishDestructableDeath = Animator.StringToHash("jellyfishDestructableDeath");

    public static readonly int kelpTreeDeath = Animator.StringToHash("kelpTreeDeath");

    public static readonly int kiln1Death = Animator.StringToHash("kiln1Death");

    public static readonly int kiln2Death = Animator.StringToHash("kiln2Death");

    public static readonly int kingSlimeBossDeath = Animator.StringToHash("kingSlimeBossDeath");

    public static readonly int largeAncientDestructibleDeath = Animator.StringToHash("largeAncientDestructibleDeath");

    public static readonly int largeCityDestructibleDeath = Animator.StringToHash("largeCityDestructibleDeath");

    public static readonly int largeDesertTempleDestructibleDeath = Animator.StringToHash("largeDesertTempleDestructibleDeath");

    public static readonly int largeMoldDestructibleDeath = Animator.StringToHash("largeMoldDestructibleDeath");

    public static readonly int larvaHiveBossDeath = Animator.StringToHash("larvaHiveBossDeath");

    public static readonly int larvaHiveEggDeath = Animator.StringToHash("larvaHiveEggDeath");

    public static readonly int larvaSkewerDeath = Animator.StringToHash("larvaSkewerDeath");

    public static readonly int larvaskinRugDeath = Animator.StringToHash("larvaskinRugDeath");

    public static readonly int larvaskinRugRedDeath = Animator.StringToHash("larvaskinRugRedDeath");

    public static readonly int lavaButterflyDeath = Animator.StringToHash("lavaButterflyDeath");

    public static readonly int lavaPost1Death = Animator.StringToHash("lavaPost1Death");

    public static readonly int lavaPost2Death = Animator.StringToHash("lavaPost2Death");

    public static readonly int lavaRockDeath = Animator.StringToHash("lavaRockDeath");

    public static readonly int lavaSlimeBlobDeath = Animator.StringToHash("lavaSlimeBlobDeath");

    public static readonly int lavaSlimeBossDeath = Animator.StringToHash("lavaSlimeBossDeath");

    public static readonly int lavaWoodenDestructibleDeath = Animator.StringToHash("lavaWoodenDestructibleDeath");

    public static readonly int mammothFossilDeath = Animator.StringToHash("mammothFossilDeath");

    public static readonly int moldCicadaDeath = Animator.StringToHash("moldCicadaDeath");

    public static readonly int moldDestructibleDeath = Animator.StringToHash("moldDestructibleDeath");

    public static readonly int moldPillarDeath = Animator.StringToHash("moldPillarDeath");

    public static readonly int moldTentacleDeath = Animator.StringToHash("moldTentacleDeath");

    public static readonly int moldTreeDeath = Animator.StringToHash("moldTreeDeath");

    public static readonly int moldVeinDeath = Animator.StringToHash("moldVeinDeath");

    public static readonly int moldWellDeath = Animator.StringToHash("moldWellDeath");

    public static readonly int mummyCavelingDeath = Animator.StringToHash("mummyCavelingDeath");

    public static readonly int mushroomDeath = Animator.StringToHash("mushroomDeath");

    public static readonly int mushroomEnemyDeath = Animator.StringToHash("mushroomEnemyDeath");

    public static readonly int natureDestructibleDeath = Animator.StringToHash("natureDestructibleDeath");

    public static readonly int oasisPlantDeath = Animator.StringToHash("oasisPlantDeath");

    public static readonly int oceanKingFossilDeath = Animator.StringToHash("oceanKingFossilDeath");

    public static readonly int octopusBossDeath = Animator.StringToHash("octopusBossDeath");

    public static readonly int octopusTentacleDeath = Animator.StringToHash("octopusTentacleDeath");

    public static readonly int oreBoulderDeath = Animator.StringToHash("oreBoulderDeath");

    public static readonly int plantDeath = Animator.StringToHash("plantDeath");

    public static readonly int playerDeath = Animator.StringToHash("playerDeath");

    public static readonly int plumeTreeDeath = Animator.StringToHash("plumeTreeDeath");

    public static readonly int poisonSlimeBossDeath = Animator.StringToHash("poisonSlimeBossDeath");

    public static readonly int poisonSlimeDestructLargeDeath = Animator.StringToHash("poisonSlimeDestructLargeDeath");

    public static readonly int poisonSlimeDestructMediumDeath = Animator.StringToHash("poisonSlimeDestructMediumDeath");

    public static readonly int poisonSlimeDestructSmallDeath = Animator.StringToHash("poisonSlimeDestructSmallDeath");

    public static readonly int portalDeath = Animator.StringToHash("portalDeath");

    public static readonly int radiationCrystalDeath = Animator.StringToHash("radiationCrystalDeath");

    public static readonly int ruinsCavelingPillarDeath = Animator.StringToHash("ruinsCavelingPillarDeath");

    public static readonly int ruinsCoreReliefDeath = Animator.StringToHash("ruinsCoreReliefDeath");

    public static readonly int ruinsFireplaceDeath = Animator.StringToHash("ruinsFireplaceDeath");

    public static readonly int ruinsGateDeath = Animator.StringToHash("ruinsGateDeath");

    public static readonly int ruinsPiece1Death = Animator.StringToHash("ruinsPiece1Death");

    public static readonly int ruinsPiece2Death = Animator.StringToHash("ruinsPiece2Death");

    public static readonly int ruinsPiece3Death = Animator.StringToHash("ruinsPiece3Death");

    public static readonly int ruinsPiece4Death = Animator.StringToHash("ruinsPiece4Death");

    public static readonly int ruinsShelfLargeDeath = Animator.StringToHash("ruinsShelfLargeDeath");

    public static readonly int ruinsShelfSmallDeath = Animator.StringToHash("ruinsShelfSmallDeath");

    public static readonly int ruinsTableDeath = Animator.StringToHash("ruinsTableDeath");

    public static readonly int ruinsTableSmallDeath = Animator.StringToHash("ruinsTableSmallDeath");

    public static readonly int sandExplosionDeath = Animator.StringToHash("sandExplosionDeath");

    public static readonly int scarabBossDeath = Animator.StringToHash("scarabBossDeath");

    public static readonly int seasonalMerchantDeath = Animator.StringToHash("seasonalMerchantDeath");

    public static readonly int seedDeath = Animator.StringToHash("seedDeath");

    public static readonly int shamanBossDeath = Animator.StringToHash("shamanBossDeath");

    public static readonly int shamanBossDeathFireWhoosh = Animator.StringToHash("shamanBossDeathFireWhoosh");

    public static readonly int shamanBossFireAnticipationDeath = Animator.StringToHash("shamanBossFireAnticipationDeath");

    public static readonly int slimeBlobDeath = Animator.StringToHash("slimeBlobDeath");

    public static readonly int slimeBossDeath = Animator.StringToHash("slimeBossDeath");

    public static readonly int slimeDestructLargeDeath = Animator.StringToHash("slimeDestructLargeDeath");

    public static readonly int slimeDestructMediumDeath = Animator.StringToHash("slimeDestructMediumDeath");

    public static readonly int slimeDestructSmallDeath = Animator.StringToHash("slimeDestructSmallDeath");

    public static readonly int slimeMerchantDeath = Animator.StringToHash("slimeMerchantDeath");

    public static readonly int slipperySlimeBossDeath = Animator.StringToHash("slipperySlimeBossDeath");

    public static readonly int smallCrystalGrassDeath = Animator.StringToHash("smallCrystalGrassDeath");

    public static readonly int smallTentacleDeath = Animator.StringToHash("smallTentacleDeath");

    public static readonly int smithingBellowDeath = Animator.StringToHash("smithingBellowDeath");

    public static readonly int snarePlantDeath = Animator.StringToHash("snarePlantDeath");

    public static readonly int snowballPyramidDeath = Animator.StringToHash("snowballPyramidDeath");

    public static readonly int spearRackDeath = Animator.StringToHash("spearRackDeath");

    public static readonly int stoneLanternDeath = Animator.StringToHash("stoneLanternDeath");

    public static readonly int sulfurTreeDeath = Animator.StringToHash("sulfurTreeDeath");

    public static readonly int tallCrystalGrassDeath = Animator.StringToHash("tallCrystalGrassDeath");

    public static readonly int tallGrassDeath = Animator.StringToHash("tallGrassDeath");

    public static readonly int templeAzeosUrnDeath = Animator.StringToHash("templeAzeosUrnDeath");

    public static readonly int templeGlyphBlockBrokenDeath = Animator.StringToHash("templeGlyphBlockBrokenDeath");

    public static readonly int templeGlyphBlockDeath = Animator.StringToHash("templeGlyphBlockDeath");

    public static readonly int templeGlyphWall1Death = Animator.StringToHash("templeGlyphWall1Death");

    public static readonly int templeGlyphWall2Death = Animator.StringToHash("templeGlyphWall2Death");

    public static readonly int templeGuardianStatueDeath = Animator.StringToHash("templeGuardianStatueDeath");

    public static readonly int templeGuardianStatueRaidedDeath = Animator.StringToHash("templeGuardianStatueRaidedDeath");

    public static readonly int templeMuralAzeosDeath = Animator.StringToHash("templeMuralAzeosDeath");

    public static readonly int templeMuralOmorothDeath = Animator.StringToHash("templeMuralOmorothDeath");

    public static readonly int templeMuralRaAkarDeath = Animator.StringToHash("templeMuralRaAkarDeath");

    public static readonly int templeOmorothUrnDeath = Animator.StringToHash("templeOmorothUrnDeath");

    public static readonly int templePillarDeath = Animator.StringToHash("templePillarDeath");

    public static readonly int templeRaAkarUrnDeath = Animator.StringToHash("templeRaAkarUrnDeath");

    public static readonly int templeThroneDeath = Animator.StringToHash("templeThroneDeath");

    public static readonly int tiltedGraveDeath = Animator.StringToHash("tiltedGraveDeath");

    public static readonly int turtleRockDeath = Animator.StringToHash("turtleRockDeath");

    public static readonly int vendingMachineBrokenDeath = Animator.StringToHash("vendingMachineBrokenDeath");

    public static readonly int vendingMachineDeath = Animator.StringToHash("vendingMachineDeath");

    public static readonly int waterWellDeath = Animator.StringToHash("waterWellDeath");

    public static readonly int wheelbarrowDeath = Animator.StringToHash("wheelbarrowDeath");

    public static readonly int woodenDestructibleDeath = Animator.StringToHash("woodenDestructibleDeath");

    public static readonly int woodenSign1Death = Animator.StringToHash("woodenSign1Death");

    public static readonly int woodenSign2Death = Animator.StringToHash("woodenSign2Death");

    public static readonly int wormDeath = Animator.StringToHash("wormDeath");

    public static readonly int acidLarvaDeath = Animator.StringToHash("acidLarvaDeath");

    public static readonly int acidLarvaHurt = Animator.StringToHash("acidLarvaHurt");

    public static readonly int amoebaGiantGrowl = Animator.StringToHash("amoebaGiantGrowl");

    public static readonly int amoebaGrowl = Animator.StringToHash("amoebaGrowl");

    public static readonly int ancientGolemAnticipation = Animator.StringToHash("ancientGolemAnticipation");

    public static readonly int ancientGolemAttack = Animator.StringToHash("ancientGolemAttack");

    public static readonly int azeosLand = Animator.StringToHash("azeosLand");

    public static readonly int azeosScreech = Animator.StringToHash("azeosScreech");

    public static readonly int azeosSpark = Animator.StringToHash("azeosSpark");

    public static readonly int azeosWingFlap = Animator.StringToHash("azeosWingFlap");

    public static readonly int azeosWingWhoosh = Animator.StringToHash("azeosWingWhoosh");

    public static readonly int azeosWingWhooshSmall = Animator.StringToHash("azeosWingWhooshSmall");

    public static readonly int bigLarvaAnticipation = Animator.StringToHash("bigLarvaAnticipation");

    public static readonly int bigLarvaAttack = Animator.StringToHash("bigLarvaAttack");

    public static readonly int bigLarvaDeath = Animator.StringToHash("bigLarvaDeath");

    public static readonly int bigLarvaHurt = Animator.StringToHash("bigLarvaHurt");

    public static readonly int bombScarabCharge = Animator.StringToHash("bombScarabCharge");

    public static readonly int bombScarabStartExplode = Animator.StringToHash("bombScarabStartExplode");

    public static readonly int bubbleCrabAttack = Animator.StringToHash("bubbleCrabAttack");

    public static readonly int cavelingAnticipation = Animator.StringToHash("cavelingAnticipation");

    public static readonly int cavelingAttack = Animator.StringToHash("cavelingAttack");

    public static readonly int cavelingBruteAnticipation = Animator.StringToHash("cavelingBruteAnticipation");

    public static readonly int cavelingBruteEating = Animator.StringToHash("cavelingBruteEating");

    public static readonly int cavelingBruteFootstep = Animator.StringToHash("cavelingBruteFootstep");

    public static readonly int cavelingBruteGrunt = Animator.StringToHash("cavelingBruteGrunt");

    public static readonly int cavelingBruteJump = Animator.StringToHash("cavelingBruteJump");

    public static readonly int cavelingBruteMunch = Animator.StringToHash("cavelingBruteMunch");

    public static readonly int cavelingBruteRoar = Animator.StringToHash("cavelingBruteRoar");

    public static readonly int cavelingBruteScratch = Animator.StringToHash("cavelingBruteScratch");

    public static readonly int cavelingBruteThump = Animator.StringToHash("cavelingBruteThump");

    public static readonly int cavelingChat = Animator.StringToHash("cavelingChat");

    public static readonly int cavelingHunterReload = Animator.StringToHash("cavelingHunterReload");

    public static readonly int cavelingScream = Animator.StringToHash("cavelingScream");

    public static readonly int cavelingShamanAttack = Animator.StringToHash("cavelingShamanAttack");

    public static readonly int cavelingSleep = Animator.StringToHash("cavelingSleep");

    public static readonly int cavelingTaunt = Animator.StringToHash("cavelingTaunt");

    public static readonly int cavelingWakeup = Animator.StringToHash("cavelingWakeup");

    public static readonly int cavelingYawn = Animator.StringToHash("cavelingYawn");

    public static readonly int cicadaAnticipateAttack = Animator.StringToHash("cicadaAnticipateAttack");

    public static readonly int cicadaBuzzAttack = Animator.StringToHash("cicadaBuzzAttack");

    public static readonly int cicadaBuzzAttackScream = Animator.StringToHash("cicadaBuzzAttackScream");

    public static readonly int cicadaBuzzAttackThump = Animator.StringToHash("cicadaBuzzAttackThump");

    public static readonly int cicadaBuzzPreAttack = Animator.StringToHash("cicadaBuzzPreAttack");

    public static readonly int cicadaCharge = Animator.StringToHash("cicadaCharge");

    public static readonly int clayWormGrowlLoop = Animator.StringToHash("clayWormGrowlLoop");

    public static readonly int cocoonWobble = Animator.StringToHash("cocoonWobble");

    public static readonly int coreBossCastAttackAnticipation = Animator.StringToHash("coreBossCastAttackAnticipation");

    public static readonly int coreBossCastAttackAzeosBeams = Animator.StringToHash("coreBossCastAttackAzeosBeams");

    public static readonly int coreBossCastAttackOmorothWhirlwinds = Animator.StringToHash("coreBossCastAttackOmorothWhirlwinds");

    public static readonly int coreBossCastAttackRaAkaarTriangles = Animator.StringToHash("coreBossCastAttackRaAkaarTriangles");

    public static readonly int coreBossDeathAnticipation = Animator.StringToHash("coreBossDeathAnticipation");

    public static readonly int coreBossDeathExplosion = Animator.StringToHash("coreBossDeathExplosion");

    public static readonly int coreBossDie = Animator.StringToHash("coreBossDie");

    public static readonly int coreBossFallToGroundPowerDown = Animator.StringToHash("coreBossFallToGroundPowerDown");

    public static readonly int coreBossGroundCrashArmsThud = Animator.StringToHash("coreBossGroundCrashArmsThud");

    public static readonly int coreBossGroundCrashImpact = Animator.StringToHash("coreBossGroundCrashImpact");

    public static readonly int coreBossOrbPowerDown = Animator.StringToHash("coreBossOrbPowerDown");

    public static readonly int coreBossOrbPowerUp = Animator.StringToHash("coreBossOrbPowerUp");

    public static readonly int coreBossOrbSpawn = Animator.StringToHash("coreBossOrbSpawn");

    public static readonly int coreBossPhaseChangeBurst = Animator.StringToHash("coreBossPhaseChangeBurst");

    public static readonly int coreBossPhaseChangeCrack1 = Animator.StringToHash("coreBossPhaseChangeCrack1");

    public static readonly int coreBossPhaseChangeCrack2 = Animator.StringToHash("coreBossPhaseChangeCrack2");

    public static readonly int coreBossPhaseChangeCrack3 = Animator.StringToHash("coreBossPhaseChangeCrack3");

    public static readonly int coreBossRiseFromGroundPowerUp = Animator.StringToHash("coreBossRiseFromGroundPowerUp");

    public static readonly int coreBossSoulPowerUp = Animator.StringToHash("coreBossSoulPowerUp");

    public static readonly int coreBossVoidAttackAmbienceLoop = Animator.StringToHash("coreBossVoidAttackAmbienceLoop");

    public static readonly int coreBossVoidAttackAnticipation = Animator.StringToHash("coreBossVoidAttackAnticipation");

    public static readonly int coreBossVoidAttackSpawn = Animator.StringToHash("coreBossVoidAttackSpawn");

    public static readonly int enemyFootstep = Animator.StringToHash("enemyFootstep");

    public static readonly int giantCicadaActivate = Animator.StringToHash("giantCicadaActivate");

    public static readonly int giantCicadaArmFlex = Animator.StringToHash("giantCicadaArmFlex");

    public static readonly int giantCicadaArmSlam = Animator.StringToHash("giantCicadaArmSlam");

    public static readonly int giantCicadaArmSlamAnticipation = Animator.StringToHash("giantCicadaArmSlamAnticipation");

    public static readonly int giantCicadaDeathArmExplosion = Animator.StringToHash("giantCicadaDeathArmExplosion");

    public static readonly int giantCicadaDeathBodyExplosion = Animator.StringToHash("giantCicadaDeathBodyExplosion");

    public static readonly int giantCicadaDeathExplosion = Animator.StringToHash("giantCicadaDeathExplosion");

    public static readonly int giantCicadaDeathParasiteAppear = Animator.StringToHash("giantCicadaDeathParasiteAppear");

    public static readonly int giantCicadaDeathParasiteExit = Animator.StringToHash("giantCicadaDeathParasiteExit");

    public static readonly int giantCicadaDeathParasiteLoop = Animator.StringToHash("giantCicadaDeathParasiteLoop");

    public static readonly int giantCicadaDeathScream = Animator.StringToHash("giantCicadaDeathScream");

    public static readonly int giantCicadaDeathWeakSpotExplosion = Animator.StringToHash("giantCicadaDeathWeakSpotExplosion");

    public static readonly int giantCicadaEmerge = Animator.StringToHash("giantCicadaEmerge");

    public static readonly int giantCicadaHeadLand = Animator.StringToHash("giantCicadaHeadLand");

    public static readonly int giantCicadaHeartbeat = Animator.StringToHash("giantCicadaHeartbeat");

    public static readonly int giantCicadaScream = Animator.StringToHash("giantCicadaScream");

    public static readonly int giantCicadaVoidAttackSpawn = Animator.StringToHash("giantCicadaVoidAttackSpawn");

    public static readonly int hydraBossActivateGrowl = Animator.StringToHash("hydraBossActivateGrowl");

    public static readonly int hydraBossBiteAnticipation = Animator.StringToHash("hydraBossBiteAnticipation");

    public static readonly int hydraBossBiteAttack = Animator.StringToHash("hydraBossBiteAttack");

    public static readonly int hydraBossDeath = Animator.StringToHash("hydraBossDeath");

    public static readonly int hydraBossEmergeFromGround = Animator.StringToHash("hydraBossEmergeFromGround");

    public static readonly int hydraBossEmergeFromWater = Animator.StringToHash("hydraBossEmergeFromWater");

    public static readonly int hydraBossEmergeGhost = Animator.StringToHash("hydraBossEmergeGhost");

    public static readonly int hydraBossIceShardDeath = Animator.StringToHash("hydraBossIceShardDeath");

    public static readonly int hydraBossIceShardImpact = Animator.StringToHash("hydraBossIceShardImpact");

    public static readonly int hydraBossIceShardShoot = Animator.StringToHash("hydraBossIceShardShoot");

    public static readonly int hydraBossIceShardTakeDamage = Animator.StringToHash("hydraBossIceShardTakeDamage");

    public static readonly int hydraBossImpactGround = Animator.StringToHash("hydraBossImpactGround");

    public static readonly int hydraBossImpactWater = Animator.StringToHash("hydraBossImpactWater");

    public static readonly int hydraBossLaserBeamAnticipation = Animator.StringToHash("hydraBossLaserBeamAnticipation");

    public static readonly int hydraBossLaserBeamAttack = Animator.StringToHash("hydraBossLaserBeamAttack");

    public static readonly int hydraBossLavaShoot = Animator.StringToHash("hydraBossLavaShoot");

    public static readonly int hydraBossLavaShotImpact = Animator.StringToHash("hydraBossLavaShotImpact");

    public static readonly int hydraBossMovingBeneathGroundLoop = Animator.StringToHash("hydraBossMovingBeneathGroundLoop");

    public static readonly int hydraBossMovingBeneathWaterLoop = Animator.StringToHash("hydraBossMovingBeneathWaterLoop");

    public static readonly int hydraBossScream = Animator.StringToHash("hydraBossScream");

    public static readonly int hydraBossShockwaveAnticipation = Animator.StringToHash("hydraBossShockwaveAnticipation");

    public static readonly int hydraBossShockwaveDamage = Animator.StringToHash("hydraBossShockwaveDamage");

    public static readonly int hydraBossSubmergeIntoGround = Animator.StringToHash("hydraBossSubmergeIntoGround");

    public static readonly int hydraBossSubmergeIntoWater = Animator.StringToHash("hydraBossSubmergeIntoWater");

    public static readonly int hydraBossTakeDamage = Animator.StringToHash("hydraBossTakeDamage");

    public static readonly int hydraBossVulnerableEnterState = Animator.StringToHash("hydraBossVulnerableEnterState");

    public static readonly int hydraBossVulnerableExitState = Animator.StringToHash("hydraBossVulnerableExitState");

    public static readonly int larvaAnticipation = Animator.StringToHash("larvaAnticipation");

    public static readonly int larvaAttack = Animator.StringToHash("larvaAttack");

    public static readonly int lavaButterflyAttack = Animator.StringToHash("lavaButterflyAttack");

    public static readonly int lavaButterflyWingFlap = Animator.StringToHash("lavaButterflyWingFlap");

    public static readonly int mimiteAnticipation = Animator.StringToHash("mimiteAnticipation");

    public static readonly int mimiteBurrow = Animator.StringToHash("mimiteBurrow");

    public static readonly int mimiteCollide = Animator.StringToHash("mimiteCollide");

    public static readonly int mimiteDeath = Animator.StringToHash("mimiteDeath");

    public static readonly int mimiteEmerge = Animator.StringToHash("mimiteEmerge");

    public static readonly int mimitePulse = Animator.StringToHash("mimitePulse");

    public static readonly int mimiteTakeDamage = Animator.StringToHash("mimiteTakeDamage");

    public static readonly int mummyCavelingAnticipation = Animator.StringToHash("mummyCavelingAnticipation");

    public static readonly int mummyCavelingAttack = Animator.StringToHash("mummyCavelingAttack");

    public static readonly int mushroomBruteAnticipation = Animator.StringToHash("mushroomBruteAnticipation");

    public static readonly int mushroomBruteCollide = Animator.StringToHash("mushroomBruteCollide");

    public static readonly int mushroomBruteDeath = Animator.StringToHash("mushroomBruteDeath");

    public static readonly int mushroomBruteFootstep = Animator.StringToHash("mushroomBruteFootstep");

    public static readonly int mushroomBruteLand = Animator.StringToHash("mushroomBruteLand");

    public static readonly int mushroomBruteRegrowSkin = Animator.StringToHash("mushroomBruteRegrowSkin");

    public static readonly int mushroomBruteSmallJump = Animator.StringToHash("mushroomBruteSmallJump");

    public static readonly int mushroomBruteTakeDamage = Animator.StringToHash("mushroomBruteTakeDamage");


    public static readonly int omorothTentacleAttack = Animator.StringToHash("omorothTentacleAttack");

    public static readonly int omorothTentacleSpawn = Animator.StringToHash("omorothTentacleSpawn");

    public static readonly int orbitalTurretDeath = Animator.StringToHash("orbitalTurretDeath");

    public static readonly int orbitalTurretLaserBeep = Animator.StringToHash("orbitalTurretLaserBeep");

    public static readonly int orbitalTurretShieldDown = Animator.StringToHash("orbitalTurretShieldDown");

    public static readonly int orbitalTurretShieldUp = Animator.StringToHash("orbitalTurretShieldUp");

    public static readonly int orbitalTurretShootingLoop = Animator.StringToHash("orbitalTurretShootingLoop");

    public static readonly int orbitalTurretTakeDmg = Animator.StringToHash("orbitalTurretTakeDmg");

    public static readonly int shroomanAnticipation = Animator.StringToHash("shroomanAnticipation");

    public static readonly int shroomanFootstep = Animator.StringToHash("shroomanFootstep");

    public static readonly int slimeBlobAnticipation = Animator.StringToHash("slimeBlobAnticipation");

    public static readonly int slimeBlobAttack = Animator.StringToHash("slimeBlobAttack");

    public static readonly int smallLarvaDeath = Animator.StringToHash("smallLarvaDeath");

    public static readonly int smallLarvaHurt = Animator.StringToHash("smallLarvaHurt");

    public static readonly int snakeBossDeath = Animator.StringToHash("snakeBossDeath");

    public static readonly int snakeBossElectricChargeUp = Animator.StringToHash("snakeBossElectricChargeUp");

    public static readonly int snakeBossGrowl = Animator.StringToHash("snakeBossGrowl");

    public static readonly int snakeBossGrowlLoop = Animator.StringToHash("snakeBossGrowlLoop");

    public static readonly int snakeBossGrowlUnderwaterLoop = Animator.StringToHash("snakeBossGrowlUnderwaterLoop");

    public static readonly int snakeBossHurt = Animator.StringToHash("snakeBossHurt");

    public static readonly int snore = Animator.StringToHash("snore");

    public static readonly int tentacleEnemyAttack = Animator.StringToHash("tentacleEnemyAttack");

    public static readonly int wallBossBulbSplatter = Animator.StringToHash("wallBossBulbSplatter");

    public static readonly int wallBossBulbTakeDamage = Animator.StringToHash("wallBossBulbTakeDamage");

    public static readonly int wallBossDeathExplosion = Animator.StringToHash("wallBossDeathExplosion");

    public static readonly int wallBossDeathScream = Animator.StringToHash("wallBossDeathScream");

    public static readonly int wallBossDeathThud = Animator.StringToHash("wallBossDeathThud");

    public static readonly int wallBossEarthquakeLoop = Animator.StringToHash("wallBossEarthquakeLoop");

    public static readonly int wallBossHeadEmerge = Animator.StringToHash("wallBossHeadEmerge");

    public static readonly int wallBossHeadTakeDamage = Animator.StringToHash("wallBossHeadTakeDamage");

    public static readonly int wormDiggingLoop = Animator.StringToHash("wormDiggingLoop");

    public static readonly int wormGrowlLoop = Animator.StringToHash("wormGrowlLoop");

    public static readonly int wormSegmentSplatDeath = Animator.StringToHash("wormSegmentSplatDeath");

    public static readonly int eventTerminalBeep = Animator.StringToHash("eventTerminalBeep");

    public static readonly int eventTerminalComplete = Animator.StringToHash("eventTerminalComplete");

    public static readonly int eventTerminalShockwave = Animator.StringToHash("eventTerminalShockwave");

    public static readonly int eventTerminalStart = Animator.StringToHash("eventTerminalStart");

    public static readonly int eventTerminalTurnRed = Animator.StringToHash("eventTerminalTurnRed");

    public static readonly int fallingRockImpact = Animator.StringToHash("fallingRockImpact");

    public static readonly int bigFireworkCountDown = Animator.StringToHash("bigFireworkCountDown");

    public static readonly int bigFireworkExplode = Animator.StringToHash("bigFireworkExplode");

    public static readonly int bigFireworkTakeOff = Animator.StringToHash("bigFireworkTakeOff");

    public static readonly int fireworkExplode = Animator.StringToHash("fireworkExplode");

    public static readonly int fireworkExplodeSparkles = Animator.StringToHash("fireworkExplodeSparkles");

    public static readonly int fireworkLingeringSparkles = Animator.StringToHash("fireworkLingeringSparkles");

    public static readonly int fireworkTakeOff = Animator.StringToHash("fireworkTakeOff");

    public static readonly int footstepGlass = Animator.StringToHash("footstepGlass");

    public static readonly int footstepMeadow = Animator.StringToHash("footstepMeadow");

    public static readonly int footstepStone = Animator.StringToHash("footstepStone");

    public static readonly int gokartPrimitiveHonk = Animator.StringToHash("gokartPrimitiveHonk");

    public static readonly int gokartRenegadeHonk = Animator.StringToHash("gokartRenegadeHonk");

    public static readonly int gokartSpeederHonk = Animator.StringToHash("gokartSpeederHonk");

    public static readonly int BubbleExplosion = Animator.StringToHash("BubbleExplosion");

    public static readonly int charmGrenadeExplode = Animator.StringToHash("charmGrenadeExplode");

    public static readonly int EchoExplosion = Animator.StringToHash("EchoExplosion");

    public static readonly int fieryGrenadeExplode = Animator.StringToHash("fieryGrenadeExplode");

    public static readonly int napalmBurn = Animator.StringToHash("napalmBurn");

    public static readonly int poisonGrenadeExplode = Animator.StringToHash("poisonGrenadeExplode");

    public static readonly int scatterGrenadeExplode = Animator.StringToHash("scatterGrenadeExplode");

    public static readonly int stunGrenadeExplode = Animator.StringToHash("stunGrenadeExplode");

    public static readonly int heal = Animator.StringToHash("heal");

    public static readonly int melodySuccess = Animator.StringToHash("melodySuccess");

    public static readonly int celloCookServeDelicious3ItsDangerousToGoAlone = Animator.StringToHash("celloCookServeDelicious3ItsDangerousToGoAlone");

    public static readonly int drumkitCookServeDelicious3ItsDangerousToGoAlone = Animator.StringToHash("drumkitCookServeDelicious3ItsDangerousToGoAlone");

    public static readonly int fluteCookServeDelicious3ItsDangerousToGoAlone = Animator.StringToHash("fluteCookServeDelicious3ItsDangerousToGoAlone");

    public static readonly int harpCookServeDelicious3ItsDangerousToGoAlone = Animator.StringToHash("harpCookServeDelicious3ItsDangerousToGoAlone");

    public static readonly int ocarinaCookServeDelicious3ItsDangerousToGoAlone = Animator.StringToHash("ocarinaCookServeDelicious3ItsDangerousToGoAlone");

    public static readonly int pianoCookServeDelicious3ItsDangerousToGoAlone = Animator.StringToHash("pianoCookServeDelicious3ItsDangerousToGoAlone");

    public static readonly int celloCoreKeeperBaseTheme = Animator.StringToHash("celloCoreKeeperBaseTheme");

    public static readonly int drumkitCoreKeeperBaseTheme = Animator.StringToHash("drumkitCoreKeeperBaseTheme");

    public static readonly int fluteCoreKeeperBaseTheme = Animator.StringToHash("fluteCoreKeeperBaseTheme");

    public static readonly int harpCoreKeeperBaseTheme = Animator.StringToHash("harpCoreKeeperBaseTheme");

    public static readonly int ocarinaCoreKeeperBaseTheme = Animator.StringToHash("ocarinaCoreKeeperBaseTheme");

    public static readonly int pianoCoreKeeperBaseTheme = Animator.StringToHash("pianoCoreKeeperBaseTheme");

    public static readonly int celloHappyBirthday = Animator.StringToHash("celloHappyBirthday");

    public static readonly int drumkitHappyBirthday = Animator.StringToHash("drumkitHappyBirthday");

    public static readonly int fluteHappyBirthday = Animator.StringToHash("fluteHappyBirthday");

    public static readonly int harpHappyBirthday = Animator.StringToHash("harpHappyBirthday");

    public static readonly int ocarinaHappyBirthday = Animator.StringToHash("ocarinaHappyBirthday");

    public static readonly int pianoHappyBirthday = Animator.StringToHash("pianoHappyBirthday");

    public static readonly int celloItsABigWorldOutside = Animator.StringToHash("celloItsABigWorldOutside");

    public static readonly int drumkitItsABigWorldOutside = Animator.StringToHash("drumkitItsABigWorldOutside");

    public static readonly int fluteItsABigWorldOutside = Animator.StringToHash("fluteItsABigWorldOutside");

    public static readonly int harpItsABigWorldOutside = Animator.StringToHash("harpItsABigWorldOutside");

    public static readonly int ocarinaItsABigWorldOutside = Animator.StringToHash("ocarinaItsABigWorldOutside");

    public static readonly int pianoItsABigWorldOutside = Animator.StringToHash("pianoItsABigWorldOutside");

    public static readonly int celloOwlBoyMainTheme = Animator.StringToHash("celloOwlBoyMainTheme");

    public static readonly int drumkitOwlBoyMainTheme = Animator.StringToHash("drumkitOwlBoyMainTheme");

    public static readonly int fluteOwlBoyMainTheme = Animator.StringToHash("fluteOwlBoyMainTheme");

    public static readonly int harpOwlBoyMainTheme = Animator.StringToHash("harpOwlBoyMainTheme");

    public static readonly int ocarinaOwlBoyMainTheme = Animator.StringToHash("ocarinaOwlBoyMainTheme");

    public static readonly int pianoOwlBoyMainTheme = Animator.StringToHash("pianoOwlBoyMainTheme");

    public static readonly int celloTerrariaJourneysBeginning = Animator.StringToHash("celloTerrariaJourneysBeginning");

    public static readonly int drumkitTerrariaJourneysBeginning = Animator.StringToHash("drumkitTerrariaJourneysBeginning");

    public static readonly int fluteTerrariaJourneysBeginning = Animator.StringToHash("fluteTerrariaJourneysBeginning");

    public static readonly int harpTerrariaJourneysBeginning = Animator.StringToHash("harpTerrariaJourneysBeginning");

    public static readonly int ocarinaTerrariaJourneysBeginning = Animator.StringToHash("ocarinaTerrariaJourneysBeginning");

    public static readonly int pianoTerrariaJourneysBeginning = Animator.StringToHash("pianoTerrariaJourneysBeginning");

    public static readonly int celloValheimMeadows = Animator.StringToHash("celloValheimMeadows");

    public static readonly int drumkitValheimMeadows = Animator.StringToHash("drumkitValheimMeadows");

    public static readonly int fluteValheimMeadows = Animator.StringToHash("fluteValheimMeadows");

    public static readonly int harpValheimMeadows = Animator.StringToHash("harpValheimMeadows");

    public static readonly int ocarinaValheimMeadows = Animator.StringToHash("ocarinaValheimMeadows");

    public static readonly int pianoValheimMeadows = Animator.StringToHash("pianoValheimMeadows");

    public static readonly int celloToneFs = Animator.StringToHash("celloToneFs");

    public static readonly int celloToneFs2 = Animator.StringToHash("celloToneFs2");

    public static readonly int drumkitA = Animator.StringToHash("drumkitA");

    public static readonly int drumkitA2 = Animator.StringToHash("drumkitA2");

    public static readonly int drumkitAs = Animator.StringToHash("drumkitAs");

    public static readonly int drumkitAs2 = Animator.StringToHash("drumkitAs2");

    public static readonly int drumkitB = Animator.StringToHash("drumkitB");

    public static readonly int drumkitB2 = Animator.StringToHash("drumkitB2");

    public static readonly int drumkitC = Animator.StringToHash("drumkitC");

    public static readonly int drumkitC2 = Animator.StringToHash("drumkitC2");

    public static readonly int drumkitCs = Animator.StringToHash("drumkitCs");

    public static readonly int drumkitCs2 = Animator.StringToHash("drumkitCs2");

    public static readonly int drumkitD = Animator.StringToHash("drumkitD");

    public static readonly int drumkitD2 = Animator.StringToHash("drumkitD2");

    public static readonly int drumkitDs = Animator.StringToHash("drumkitDs");

    public static readonly int drumkitDs2 = Animator.StringToHash("drumkitDs2");

    public static readonly int drumkitE = Animator.StringToHash("drumkitE");

    public static readonly int drumkitE2 = Animator.StringToHash("drumkitE2");

    public static readonly int drumkitF = Animator.StringToHash("drumkitF");

    public static readonly int drumkitF2 = Animator.StringToHash("drumkitF2");

    public static readonly int drumkitFs = Animator.StringToHash("drumkitFs");

    public static readonly int drumkitFs2 = Animator.StringToHash("drumkitFs2");

    public static readonly int drumkitG = Animator.StringToHash("drumkitG");

    public static readonly int drumkitG2 = Animator.StringToHash("drumkitG2");

    public static readonly int drumkitGs = Animator.StringToHash("drumkitGs");

    public static readonly int drumkitGs2 = Animator.StringToHash("drumkitGs2");

    public static readonly int fluteToneFs = Animator.StringToHash("fluteToneFs");

    public static readonly int fluteToneFs2 = Animator.StringToHash("fluteToneFs2");

    public static readonly int harpToneFs = Animator.StringToHash("harpToneFs");

    public static readonly int harpToneFs2 = Animator.StringToHash("harpToneFs2");

    public static readonly int ocarinaToneFs = Animator.StringToHash("ocarinaToneFs");

    public static readonly int ocarinaToneFs2 = Animator.StringToHash("ocarinaToneFs2");

    public static readonly int pianoToneFs = Animator.StringToHash("pianoToneFs");

    public static readonly int pianoToneFs2 = Animator.StringToHash("pianoToneFs2");

    public static readonly int inventorySFXCharacterTab = Animator.StringToHash("inventorySFXCharacterTab");

    public static readonly int inventorySFXCraftingTier = Animator.StringToHash("inventorySFXCraftingTier");

    public static readonly int inventorySFXCreativeModeCategory = Animator.StringToHash("inventorySFXCreativeModeCategory");

    public static readonly int inventorySFXEquipmentTab = Animator.StringToHash("inventorySFXEquipmentTab");

    public static readonly int inventorySFXGodmodeOff = Animator.StringToHash("inventorySFXGodmodeOff");

    public static readonly int inventorySFXGodmodeOn = Animator.StringToHash("inventorySFXGodmodeOn");

    public static readonly int inventorySFXHotbarEquip = Animator.StringToHash("inventorySFXHotbarEquip");

    public static readonly int inventorySFXInfoTab = Animator.StringToHash("inventorySFXInfoTab");

    public static readonly int inventorySFXLockModeOff = Animator.StringToHash("inventorySFXLockModeOff");

    public static readonly int inventorySFXLockModeOn = Animator.StringToHash("inventorySFXLockModeOn");

    public static readonly int inventorySFXReinforceOff = Animator.StringToHash("inventorySFXReinforceOff");

    public static readonly int inventorySFXReinforceOn = Animator.StringToHash("inventorySFXReinforceOn");

    public static readonly int inventorySFXRepairOff = Animator.StringToHash("inventorySFXRepairOff");

    public static readonly int inventorySFXRepairOn = Animator.StringToHash("inventorySFXRepairOn");

    public static readonly int inventorySFXSkill = Animator.StringToHash("inventorySFXSkill");

    public static readonly int inventorySFXSlotLock = Animator.StringToHash("inventorySFXSlotLock");

    public static readonly int inventorySFXSlotUnlock = Animator.StringToHash("inventorySFXSlotUnlock");

    public static readonly int inventorySFXSort = Animator.StringToHash("inventorySFXSort");

    public static readonly int inventorySFXWorldPauseOff = Animator.StringToHash("inventorySFXWorldPauseOff");

    public static readonly int inventorySFXWorldPauseOn = Animator.StringToHash("inventorySFXWorldPauseOn");

    public static readonly int lunarRedEnvelopeOpen = Animator.StringToHash("lunarRedEnvelopeOpen");

    public static readonly int magicMirror = Animator.StringToHash("magicMirror");

    public static readonly int magicMirrorWow = Animator.StringToHash("magicMirrorWow");

    public static readonly int menuSkip = Animator.StringToHash("menuSkip");

    public static readonly int anniversaryMerchant = Animator.StringToHash("anniversaryMerchant");

    public static readonly int anniversaryMerchantQuite = Animator.StringToHash("anniversaryMerchantQuite");

    public static readonly int crystalMerchantInteract = Animator.StringToHash("crystalMerchantInteract");

    public static readonly int crystalMerchantScannerBlip = Animator.StringToHash("crystalMerchantScannerBlip");

    public static readonly int crystalMerchantScannerClose = Animator.StringToHash("crystalMerchantScannerClose");

    public static readonly int crystalMerchantScannerOpen = Animator.StringToHash("crystalMerchantScannerOpen");

    public static readonly int crystalMerchantTakeDamage = Animator.StringToHash("crystalMerchantTakeDamage");

    public static readonly int halloweenMerchant = Animator.StringToHash("halloweenMerchant");

    public static readonly int halloweenMerchantQuiet = Animator.StringToHash("halloweenMerchantQuiet");

    public static readonly int lunarMerchant = Animator.StringToHash("lunarMerchant");

    public static readonly int santaHohoho = Animator.StringToHash("santaHohoho");

    public static readonly int santaHohohoQuite = Animator.StringToHash("santaHohohoQuite");

    public static readonly int seasonalMerchantLaugh = Animator.StringToHash("seasonalMerchantLaugh");

    public static readonly int seasonalMerchantLaughQuite = Animator.StringToHash("seasonalMerchantLaughQuite");

    public static readonly int valentineMerchant = Animator.StringToHash("valentineMerchant");

    public static readonly int valentineMerchantQuiet = Animator.StringToHash("valentineMerchantQuiet");

    public static readonly int meteorCrack1 = Animator.StringToHash("meteorCrack1");

    public static readonly int meteorCrack2 = Animator.StringToHash("meteorCrack2");

    public static readonly int meteorCrack3 = Animator.StringToHash("meteorCrack3");

    public static readonly int meteorGeiger = Animator.StringToHash("meteorGeiger");

    public static readonly int meteorHumming = Animator.StringToHash("meteorHumming");

    public static readonly int meteorShatter = Animator.StringToHash("meteorShatter");

    public static readonly int commandMinionAttack = Animator.StringToHash("commandMinionAttack");

    public static readonly int commandMinionMove = Animator.StringToHash("commandMinionMove");

    public static readonly int MinionDetonationExplosion = Animator.StringToHash("MinionDetonationExplosion");

    public static readonly int MinionDetonationImpending = Animator.StringToHash("MinionDetonationImpending");

    public static readonly int MinionFireMiteAttack = Animator.StringToHash("MinionFireMiteAttack");

    public static readonly int MinionHandAttack = Animator.StringToHash("MinionHandAttack");

    public static readonly int MinionOrbitingAttack = Animator.StringToHash("MinionOrbitingAttack");

    public static readonly int MinionPoisonAttack = Animator.StringToHash("MinionPoisonAttack");

    public static readonly int MinionPoisonRegrow = Animator.StringToHash("MinionPoisonRegrow");

    public static readonly int MinionRangeAttack = Animator.StringToHash("MinionRangeAttack");

    public static readonly int MinionSkeletonAnticipation = Animator.StringToHash("MinionSkeletonAnticipation");

    public static readonly int MinionSkeletonAttack = Animator.StringToHash("MinionSkeletonAttack");

    public static readonly int spawnBatMinion = Animator.StringToHash("spawnBatMinion");

    public static readonly int spawnFireMiteMinion = Animator.StringToHash("spawnFireMiteMinion");

    public static readonly int spawnHandMinion = Animator.StringToHash("spawnHandMinion");

    public static readonly int spawnJellyFishMinion = Animator.StringToHash("spawnJellyFishMinion");

    public static readonly int spawnPoisonMinion = Animator.StringToHash("spawnPoisonMinion");

    public static readonly int spawnSkeletonMinion = Animator.StringToHash("spawnSkeletonMinion");

    public static readonly int PlayerTakeBarrierDamage = Animator.StringToHash("PlayerTakeBarrierDamage");

    public static readonly int ShortTeleportStart = Animator.StringToHash("ShortTeleportStart");

    public static readonly int arcaneSymbioteEmote = Animator.StringToHash("arcaneSymbioteEmote");

    public static readonly int arcaneSymbioteWingFlap = Animator.StringToHash("arcaneSymbioteWingFlap");

    public static readonly int batHappy = Animator.StringToHash("batHappy");

    public static readonly int batIdle = Animator.StringToHash("batIdle");

    public static readonly int batMagic = Animator.StringToHash("batMagic");

    public static readonly int batPetting = Animator.StringToHash("batPetting");

    public static readonly int batWingFlap = Animator.StringToHash("batWingFlap");

    public static readonly int birdHappy = Animator.StringToHash("birdHappy");

    public static readonly int birdMagic = Animator.StringToHash("birdMagic");

    public static readonly int birdWingFlap = Animator.StringToHash("birdWingFlap");

    public static readonly int bunnyAnticipation = Animator.StringToHash("bunnyAnticipation");

    public static readonly int bunnyAttack = Animator.StringToHash("bunnyAttack");

    public static readonly int bunnyHappy = Animator.StringToHash("bunnyHappy");

    public static readonly int camelBabyDeath = Animator.StringToHash("camelBabyDeath");

    public static readonly int camelBabyEat = Animator.StringToHash("camelBabyEat");

    public static readonly int camelBabyHurt = Animator.StringToHash("camelBabyHurt");

    public static readonly int camelBabyIdle = Animator.StringToHash("camelBabyIdle");

    public static readonly int camelBabyMove = Animator.StringToHash("camelBabyMove");

    public static readonly int camelDeath = Animator.StringToHash("camelDeath");

    public static readonly int camelEat = Animator.StringToHash("camelEat");

    public static readonly int camelHurt = Animator.StringToHash("camelHurt");

    public static readonly int camelIdle = Animator.StringToHash("camelIdle");

    public static readonly int camelMove = Animator.StringToHash("camelMove");

    public static readonly int catAnticipation = Animator.StringToHash("catAnticipation");

    public static readonly int catAttack = Animator.StringToHash("catAttack");

    public static readonly int catHappy = Animator.StringToHash("catHappy");

    public static readonly int catLick = Animator.StringToHash("catLick");

    public static readonly int catPetting = Animator.StringToHash("catPetting");

    public static readonly int cattleEating = Animator.StringToHash("cattleEating");

    public static readonly int cowBabyDeath = Animator.StringToHash("cowBabyDeath");

    public static readonly int cowBabyHurt = Animator.StringToHash("cowBabyHurt");

    public static readonly int cowDeath = Animator.StringToHash("cowDeath");

    public static readonly int cowHurt = Animator.StringToHash("cowHurt");

    public static readonly int dodoBabyDeath = Animator.StringToHash("dodoBabyDeath");

    public static readonly int dodoBabyHurt = Animator.StringToHash("dodoBabyHurt");

    public static readonly int dodoDeath = Animator.StringToHash("dodoDeath");

    public static readonly int dodoHurt = Animator.StringToHash("dodoHurt");

    public static readonly int dogBite = Animator.StringToHash("dogBite");

    public static readonly int dogGrowl = Animator.StringToHash("dogGrowl");

    public static readonly int dogHappy = Animator.StringToHash("dogHappy");

    public static readonly int dogPanting = Animator.StringToHash("dogPanting");

    public static readonly int dogPetting = Animator.StringToHash("dogPetting");

    public static readonly int eggHatch = Animator.StringToHash("eggHatch");

    public static readonly int goatBaah = Animator.StringToHash("goatBaah");

    public static readonly int goatBabyBaah = Animator.StringToHash("goatBabyBaah");

    public static readonly int goatBabyDeath = Animator.StringToHash("goatBabyDeath");

    public static readonly int goatBabyHurt = Animator.StringToHash("goatBabyHurt");

    public static readonly int goatDeath = Animator.StringToHash("goatDeath");

    public static readonly int goatHurt = Animator.StringToHash("goatHurt");

    public static readonly int mothHappy = Animator.StringToHash("mothHappy");

    public static readonly int petFootstep = Animator.StringToHash("petFootstep");

    public static readonly int pettingSound = Animator.StringToHash("pettingSound");

    public static readonly int rolyPolyBabyDeath = Animator.StringToHash("rolyPolyBabyDeath");

    public static readonly int rolyPolyBabyHurt = Animator.StringToHash("rolyPolyBabyHurt");

    public static readonly int rolyPolyDeath = Animator.StringToHash("rolyPolyDeath");

    public static readonly int rolyPolyHurt = Animator.StringToHash("rolyPolyHurt");

    public static readonly int slimeAnticipation = Animator.StringToHash("slimeAnticipation");

    public static readonly int slimeAttack = Animator.StringToHash("slimeAttack");

    public static readonly int slimeHappy = Animator.StringToHash("slimeHappy");

    public static readonly int slimeMovementJump = Animator.StringToHash("slimeMovementJump");

    public static readonly int tardigradeAntennaWave = Animator.StringToHash("tardigradeAntennaWave");

    public static readonly int tardigradeAnticipation = Animator.StringToHash("tardigradeAnticipation");

    public static readonly int tardigradeAttack = Animator.StringToHash("tardigradeAttack");

    public static readonly int tardigradeHappy = Animator.StringToHash("tardigradeHappy");

    public static readonly int tardigradePetting = Animator.StringToHash("tardigradePetting");

    public static readonly int tardigradeRoll = Animator.StringToHash("tardigradeRoll");

    public static readonly int turtleBabyDeath = Animator.StringToHash("turtleBabyDeath");

    public static readonly int turtleBabyHurt = Animator.StringToHash("turtleBabyHurt");

    public static readonly int turtleDeath = Animator.StringToHash("turtleDeath");

    public static readonly int turtleHurt = Animator.StringToHash("turtleHurt");

    public static readonly int placeLava = Animator.StringToHash("placeLava");

    public static readonly int placeWater = Animator.StringToHash("placeWater");

    public static readonly int playerBlinkEyes = Animator.StringToHash("playerBlinkEyes");

    public static readonly int playerInteractWithInactiveCore = Animator.StringToHash("playerInteractWithInactiveCore");

    public static readonly int playerSwapItem = Animator.StringToHash("playerSwapItem");
    
    public static readonly int plushie = Animator.StringToHash("plushie");

    public static readonly int amoebaBombSpawn = Animator.StringToHash("amoebaBombSpawn");

    public static readonly int arrowTwang = Animator.StringToHash("arrowTwang");

    public static readonly int assassinDaggerProjectileImpact = Animator.StringToHash("assassinDaggerProjectileImpact");

    public static readonly int assassinDaggerProjectileSpawn = Animator.StringToHash("assassinDaggerProjectileSpawn");

    public static readonly int basicStaffProjectileImpact = Animator.StringToHash("basicStaffProjectileImpact");

    public static readonly int basicStaffProjectileSpawn = Animator.StringToHash("basicStaffProjectileSpawn");

    public static readonly int blowDartProjectileImpact = Animator.StringToHash("blowDartProjectileImpact");

    public static readonly int blowDartProjectileSpawn = Animator.StringToHash("blowDartProjectileSpawn");

    public static readonly int boatTurretProjectileImpact = Animator.StringToHash("boatTurretProjectileImpact");

    public static readonly int boatTurretProjectileSpawn = Animator.StringToHash("boatTurretProjectileSpawn");

    public static readonly int bubblePlayerProjectileImpact = Animator.StringToHash("bubblePlayerProjectileImpact");

    public static readonly int bubblePlayerProjectileSpawn = Animator.StringToHash("bubblePlayerProjectileSpawn");

    public static readonly int bubbleProjectileImpact = Animator.StringToHash("bubbleProjectileImpact");

    public static readonly int bubbleProjectileSpawn = Animator.StringToHash("bubbleProjectileSpawn");

    public static readonly int BunnyPoisonDartProjectileImpact = Animator.StringToHash("BunnyPoisonDartProjectileImpact");

    public static readonly int BunnyPoisonDartProjectileSpawn = Animator.StringToHash("BunnyPoisonDartProjectileSpawn");

    public static readonly int burnzookaProjectileImpact = Animator.StringToHash("burnzookaProjectileImpact");

    public static readonly int burnzookaProjectileSpawn = Animator.StringToHash("burnzookaProjectileSpawn");

    public static readonly int cupidArrowProjectileImpact = Animator.StringToHash("cupidArrowProjectileImpact");

    public static readonly int cupidArrowProjectileSpawn = Animator.StringToHash("cupidArrowProjectileSpawn");

    public static readonly int electricProjectileImpact = Animator.StringToHash("electricProjectileImpact");

    public static readonly int electricProjectileSpawn = Animator.StringToHash("electricProjectileSpawn");

    public static readonly int energyProjectileImpact = Animator.StringToHash("energyProjectileImpact");

    public static readonly int energyProjectileSpawn = Animator.StringToHash("energyProjectileSpawn");

    public static readonly int fireballProjectileImpact = Animator.StringToHash("fireballProjectileImpact");

    public static readonly int fireballProjectileSpawn = Animator.StringToHash("fireballProjectileSpawn");

    public static readonly int flintlockMusketProjectileImpact = Animator.StringToHash("flintlockMusketProjectileImpact");

    public static readonly int flintlockMusketProjectileSpawn = Animator.StringToHash("flintlockMusketProjectileSpawn");

    public static readonly int galaxiteChakramProjectileImpact = Animator.StringToHash("galaxiteChakramProjectileImpact");

    public static readonly int galaxiteChakramProjectileSpawn = Animator.StringToHash("galaxiteChakramProjectileSpawn");

    public static readonly int galaxiteEnergyProjectileImpact = Animator.StringToHash("galaxiteEnergyProjectileImpact");

    public static readonly int galaxiteEnergyProjectileSpawn = Animator.StringToHash("galaxiteEnergyProjectileSpawn");

    public static readonly int grenadeProjectileImpact = Animator.StringToHash("grenadeProjectileImpact");

    public static readonly int grenadeProjectileSpawn = Animator.StringToHash("grenadeProjectileSpawn");

    public static readonly int grenadeProjectileStrongThrow = Animator.StringToHash("grenadeProjectileStrongThrow");

    public static readonly int grenadeProjectileWindup = Animator.StringToHash("grenadeProjectileWindup");

    public static readonly int grubzookaProjectileImpact = Animator.StringToHash("grubzookaProjectileImpact");

    public static readonly int grubzookaProjectileSpawn = Animator.StringToHash("grubzookaProjectileSpawn");

    public static readonly int handMortarProjectileImpact = Animator.StringToHash("handMortarProjectileImpact");

    public static readonly int handMortarProjectileSpawn = Animator.StringToHash("handMortarProjectileSpawn");

    public static readonly int IceShardProjectileImpact = Animator.StringToHash("IceShardProjectileImpact");

    public static readonly int iceShardProjectileSpawn = Animator.StringToHash("iceShardProjectileSpawn");

    public static readonly int ironArrowProjectileImpact = Animator.StringToHash("ironArrowProjectileImpact");

    public static readonly int ironArrowProjectileSpawn = Animator.StringToHash("ironArrowProjectileSpawn");

    public static readonly int jellyfishProjectileImpact = Animator.StringToHash("jellyfishProjectileImpact");

    public static readonly int jellyfishProjectileSpawn = Animator.StringToHash("jellyfishProjectileSpawn");

    public static readonly int larvaHiveBossMortarProjectileImpact = Animator.StringToHash("larvaHiveBossMortarProjectileImpact");

    public static readonly int larvaHiveBossMortarProjectileSpawn = Animator.StringToHash("larvaHiveBossMortarProjectileSpawn");

    public static readonly int lavaSlimeBossProjectileImpact = Animator.StringToHash("lavaSlimeBossProjectileImpact");

    public static readonly int lavaSlimeBossProjectileSpawn = Animator.StringToHash("lavaSlimeBossProjectileSpawn");

    public static readonly int legendaryEnergyProjectileImpact = Animator.StringToHash("legendaryEnergyProjectileImpact");

    public static readonly int legendaryEnergyProjectileSpawn = Animator.StringToHash("legendaryEnergyProjectileSpawn");

    public static readonly int meteorMortarProjectileImpact = Animator.StringToHash("meteorMortarProjectileImpact");

    public static readonly int meteorMortarProjectileLesserImpact = Animator.StringToHash("meteorMortarProjectileLesserImpact");

    public static readonly int meteorMortarProjectileLesserSpawn = Animator.StringToHash("meteorMortarProjectileLesserSpawn");

    public static readonly int meteorMortarProjectileSpawn = Animator.StringToHash("meteorMortarProjectileSpawn");

    public static readonly int moldProjectileImpact = Animator.StringToHash("moldProjectileImpact");

    public static readonly int moldProjectileSpawn = Animator.StringToHash("moldProjectileSpawn");

    public static readonly int mummyMortarProjectileImpact = Animator.StringToHash("mummyMortarProjectileImpact");

    public static readonly int mummyMortarProjectileSpawn = Animator.StringToHash("mummyMortarProjectileSpawn");

    public static readonly int octarineArrowProjectileImpact = Animator.StringToHash("octarineArrowProjectileImpact");

    public static readonly int octarineArrowProjectileSpawn = Animator.StringToHash("octarineArrowProjectileSpawn");

    public static readonly int octopusBossPlayerProjectileImpact = Animator.StringToHash("octopusBossPlayerProjectileImpact");

    public static readonly int octopusBossPlayerProjectileSpawn = Animator.StringToHash("octopusBossPlayerProjectileSpawn");

    public static readonly int octopusBossProjectileImpact = Animator.StringToHash("octopusBossProjectileImpact");

    public static readonly int octopusBossProjectileSpawn = Animator.StringToHash("octopusBossProjectileSpawn");

    public static readonly int poisonSlimeBossMortarProjectileImpact = Animator.StringToHash("poisonSlimeBossMortarProjectileImpact");

    public static readonly int poisonSlimeBossMortarProjectileSpawn = Animator.StringToHash("poisonSlimeBossMortarProjectileSpawn");

    public static readonly int scarabBossPlayerProjectileImpact = Animator.StringToHash("scarabBossPlayerProjectileImpact");

    public static readonly int scarabBossPlayerProjectileSpawn = Animator.StringToHash("scarabBossPlayerProjectileSpawn");

    public static readonly int scarabBossProjectileImpact = Animator.StringToHash("scarabBossProjectileImpact");

    public static readonly int scarabBossProjectileSpawn = Animator.StringToHash("scarabBossProjectileSpawn");

    public static readonly int scarabMortarProjectileImpact = Animator.StringToHash("scarabMortarProjectileImpact");

    public static readonly int scarabMortarProjectileSpawn = Animator.StringToHash("scarabMortarProjectileSpawn");

    public static readonly int shockWaveProjectileImpact = Animator.StringToHash("shockWaveProjectileImpact");

    public static readonly int shockWaveProjectileSpawn = Animator.StringToHash("shockWaveProjectileSpawn");

    public static readonly int SlimeProjectileImpact = Animator.StringToHash("SlimeProjectileImpact");

    public static readonly int SlimeProjectileSpawn = Animator.StringToHash("SlimeProjectileSpawn");

    public static readonly int slingShotProjectileImpact = Animator.StringToHash("slingShotProjectileImpact");

    public static readonly int slingShotProjectileSpawn = Animator.StringToHash("slingShotProjectileSpawn");

    public static readonly int slipperySlimeBossPlayerProjectileImpact = Animator.StringToHash("slipperySlimeBossPlayerProjectileImpact");

    public static readonly int slipperySlimeBossPlayerProjectileSpawn = Animator.StringToHash("slipperySlimeBossPlayerProjectileSpawn");

    public static readonly int smallFireballProjectileImpact = Animator.StringToHash("smallFireballProjectileImpact");

    public static readonly int smallFireballProjectileSpawn = Animator.StringToHash("smallFireballProjectileSpawn");

    public static readonly int snowballProjectileImpact = Animator.StringToHash("snowballProjectileImpact");

    public static readonly int snowballProjectileSpawn = Animator.StringToHash("snowballProjectileSpawn");

    public static readonly int solariteBoltProjectileAttack = Animator.StringToHash("solariteBoltProjectileAttack");

    public static readonly int solariteBoltProjectileImpact = Animator.StringToHash("solariteBoltProjectileImpact");

    public static readonly int spearProjectileImpact = Animator.StringToHash("spearProjectileImpact");

    public static readonly int spearProjectileSpawn = Animator.StringToHash("spearProjectileSpawn");

    public static readonly int sunStaffProjectileImpact = Animator.StringToHash("sunStaffProjectileImpact");

    public static readonly int sunStaffProjectileLoop = Animator.StringToHash("sunStaffProjectileLoop");

    public static readonly int sunStaffProjectileSpawn = Animator.StringToHash("sunStaffProjectileSpawn");

    public static readonly int voidOrbGunProjectileImpact = Animator.StringToHash("voidOrbGunProjectileImpact");

    public static readonly int voidOrbGunProjectileLoop = Animator.StringToHash("voidOrbGunProjectileLoop");

    public static readonly int voidOrbGunProjectileSpawn = Animator.StringToHash("voidOrbGunProjectileSpawn");

    public static readonly int woodArrowProjectileImpact = Animator.StringToHash("woodArrowProjectileImpact");

    public static readonly int woodArrowProjectileSpawn = Animator.StringToHash("woodArrowProjectileSpawn");

    public static readonly int proximityBombTick = Animator.StringToHash("proximityBombTick");

    public static readonly int vellatixPlushie = Animator.StringToHash("vellatixPlushie");

    public static readonly int radiationCrystalLoop = Animator.StringToHash("radiationCrystalLoop");

    public static readonly int refillLava = Animator.StringToHash("refillLava");

    public static readonly int refillWater = Animator.StringToHash("refillWater");

    public static readonly int santasHelperCraftingPresent_loop = Animator.StringToHash("santasHelperCraftingPresent_loop");

    public static readonly int santasHelperFinishPresent = Animator.StringToHash("santasHelperFinishPresent");

    public static readonly int santasHelperIdleWiggle = Animator.StringToHash("santasHelperIdleWiggle");

    public static readonly int singingCrystalInteract = Animator.StringToHash("singingCrystalInteract");

    public static readonly int slimeBigSplat = Animator.StringToHash("slimeBigSplat");

    public static readonly int slimeParticlesDestroy = Animator.StringToHash("slimeParticlesDestroy");

    public static readonly int snarePlantDestroyed = Animator.StringToHash("snarePlantDestroyed");

    public static readonly int spawnChestFromWall = Animator.StringToHash("spawnChestFromWall");

    public static readonly int spawnCreature = Animator.StringToHash("spawnCreature");

    public static readonly int spawnCreatureAnticipation = Animator.StringToHash("spawnCreatureAnticipation");

    public static readonly int alienTechLargeDestructibleTakeDamage = Animator.StringToHash("alienTechLargeDestructibleTakeDamage");

    public static readonly int amberBoulderTakeDamage = Animator.StringToHash("amberBoulderTakeDamage");

    public static readonly int AmoebaGiantTakeDamage = Animator.StringToHash("AmoebaGiantTakeDamage");

    public static readonly int AmoebaTakeDamage = Animator.StringToHash("AmoebaTakeDamage");

    public static readonly int ancientDestructibleTakeDamage = Animator.StringToHash("ancientDestructibleTakeDamage");

    public static readonly int ancientGolemTakeDamage = Animator.StringToHash("ancientGolemTakeDamage");

    public static readonly int assassinDaggerProjectileTakeDamage = Animator.StringToHash("assassinDaggerProjectileTakeDamage");

    public static readonly int bigFloorTileCavelingTakeDamage = Animator.StringToHash("bigFloorTileCavelingTakeDamage");

    public static readonly int bigFloorTileGemstoneTakeDamage = Animator.StringToHash("bigFloorTileGemstoneTakeDamage");

    public static readonly int bigFloorTileScholarTakeDamage = Animator.StringToHash("bigFloorTileScholarTakeDamage");

    public static readonly int bigJungleTreeTakeDamage = Animator.StringToHash("bigJungleTreeTakeDamage");

    public static readonly int birdBossStoneTakeDamage = Animator.StringToHash("birdBossStoneTakeDamage");

    public static readonly int birdBossTakeDamage = Animator.StringToHash("birdBossTakeDamage");

    public static readonly int birdPoopTakeDamage = Animator.StringToHash("birdPoopTakeDamage");

    public static readonly int blowDartProjectileTakeDamage = Animator.StringToHash("blowDartProjectileTakeDamage");

    public static readonly int boatTurretProjectileTakeDamage = Animator.StringToHash("boatTurretProjectileTakeDamage");

    public static readonly int bombScarabTakeDamage = Animator.StringToHash("bombScarabTakeDamage");

    public static readonly int bossLarvaTakeDamage = Animator.StringToHash("bossLarvaTakeDamage");

    public static readonly int brokenCoreSentry1TakeDamage = Animator.StringToHash("brokenCoreSentry1TakeDamage");

    public static readonly int brokenCoreSentry2TakeDamage = Animator.StringToHash("brokenCoreSentry2TakeDamage");

    public static readonly int brokenCoreTakeDamage = Animator.StringToHash("brokenCoreTakeDamage");

    public static readonly int brokenGraveTakeDamage = Animator.StringToHash("brokenGraveTakeDamage");

    public static readonly int brokenStonePillarTakeDamage = Animator.StringToHash("brokenStonePillarTakeDamage");

    public static readonly int bubbleProjectileTakeDamage = Animator.StringToHash("bubbleProjectileTakeDamage");

    public static readonly int burnzookaProjectileTakeDamage = Animator.StringToHash("burnzookaProjectileTakeDamage");

    public static readonly int bushTakeDamage = Animator.StringToHash("bushTakeDamage");

    public static readonly int butterflyTakeDamage = Animator.StringToHash("butterflyTakeDamage");

    public static readonly int cavelingAssassinTakeDamage = Animator.StringToHash("cavelingAssassinTakeDamage");

    public static readonly int cavelingBedTakeDamage = Animator.StringToHash("cavelingBedTakeDamage");

    public static readonly int cavelingBruteTakeDamage = Animator.StringToHash("cavelingBruteTakeDamage");

    public static readonly int cavelingChairTakeDamage = Animator.StringToHash("cavelingChairTakeDamage");

    public static readonly int cavelingFloorTileDarkTakeDamage = Animator.StringToHash("cavelingFloorTileDarkTakeDamage");

    public static readonly int cavelingFloorTileTakeDamage = Animator.StringToHash("cavelingFloorTileTakeDamage");

    public static readonly int cavelingGardenerAttack = Animator.StringToHash("cavelingGardenerAttack");

    public static readonly int cavelingGardenerTakeDamage = Animator.StringToHash("cavelingGardenerTakeDamage");

    public static readonly int cavelingHunterTakeDamage = Animator.StringToHash("cavelingHunterTakeDamage");

    public static readonly int cavelingMerchantTakeDamage = Animator.StringToHash("cavelingMerchantTakeDamage");

    public static readonly int cavelingMonumentBrokenTakeDamage = Animator.StringToHash("cavelingMonumentBrokenTakeDamage");

    public static readonly int cavelingMonumentTakeDamage = Animator.StringToHash("cavelingMonumentTakeDamage");

    public static readonly int cavelingPotTakeDamage = Animator.StringToHash("cavelingPotTakeDamage");

    public static readonly int cavelingScholarTakeDamage = Animator.StringToHash("cavelingScholarTakeDamage");

    public static readonly int cavelingShamanTakeDamage = Animator.StringToHash("cavelingShamanTakeDamage");

    public static readonly int cavelingShipBeachedTakeDamage = Animator.StringToHash("cavelingShipBeachedTakeDamage");

    public static readonly int cavelingShipTakeDamage = Animator.StringToHash("cavelingShipTakeDamage");

    public static readonly int cavelingShortWallTakeDamage = Animator.StringToHash("cavelingShortWallTakeDamage");

    public static readonly int cavelingSkirmisherTakeDamage = Animator.StringToHash("cavelingSkirmisherTakeDamage");

    public static readonly int cavelingSpearmanTakeDamage = Animator.StringToHash("cavelingSpearmanTakeDamage");

    public static readonly int cavelingTableTakeDamage = Animator.StringToHash("cavelingTableTakeDamage");

    public static readonly int cavelingTakeDamage = Animator.StringToHash("cavelingTakeDamage");

    public static readonly int cavelingThroneTakeDamage = Animator.StringToHash("cavelingThroneTakeDamage");

    public static readonly int cavelingToiletTakeDamage = Animator.StringToHash("cavelingToiletTakeDamage");

    public static readonly int cavelingWallTakeDamage = Animator.StringToHash("cavelingWallTakeDamage");

    public static readonly int cherryTreeTakeDamage = Animator.StringToHash("cherryTreeTakeDamage");

    public static readonly int christmasFireplaceTakeDamage = Animator.StringToHash("christmasFireplaceTakeDamage");

    public static readonly int christmasSnowmanTakeDamage = Animator.StringToHash("christmasSnowmanTakeDamage");

    public static readonly int christmasTreeTakeDamage = Animator.StringToHash("christmasTreeTakeDamage");

    public static readonly int chronicleGalleryTakeDamage = Animator.StringToHash("chronicleGalleryTakeDamage");

    public static readonly int cicadaEnemyTakeDamage = Animator.StringToHash("cicadaEnemyTakeDamage");

    public static readonly int cicadaNymphAnticipate = Animator.StringToHash("cicadaNymphAnticipate");

    public static readonly int cicadaNymphAttack = Animator.StringToHash("cicadaNymphAttack");

    public static readonly int cicadaNymphTakeDamage = Animator.StringToHash("cicadaNymphTakeDamage");

    public static readonly int cityDestructibleTakeDamage = Animator.StringToHash("cityDestructibleTakeDamage");

    public static readonly int clayPotTakeDamage = Animator.StringToHash("clayPotTakeDamage");

    public static readonly int clayWormTakeDmg = Animator.StringToHash("clayWormTakeDmg");

    public static readonly int cocoonTakeDamage = Animator.StringToHash("cocoonTakeDamage");

    public static readonly int colossCicadaTakeDamage = Animator.StringToHash("colossCicadaTakeDamage");

    public static readonly int conchShellTakeDamage = Animator.StringToHash("conchShellTakeDamage");

    public static readonly int crabEnemyTakeDamage = Animator.StringToHash("crabEnemyTakeDamage");

    public static readonly int critterBeetleTakeDamage = Animator.StringToHash("critterBeetleTakeDamage");

    public static readonly int critterCentipedeTakeDamage = Animator.StringToHash("critterCentipedeTakeDamage");

    public static readonly int critterCockroachTakeDamage = Animator.StringToHash("critterCockroachTakeDamage");

    public static readonly int critterCrabTakeDamage = Animator.StringToHash("critterCrabTakeDamage");

    public static readonly int critterGrasshopperTakeDamage = Animator.StringToHash("critterGrasshopperTakeDamage");

    public static readonly int critterLarvaTakeDamage = Animator.StringToHash("critterLarvaTakeDamage");

    public static readonly int critterScorpionTakeDamage = Animator.StringToHash("critterScorpionTakeDamage");

    public static readonly int critterWormTakeDamage = Animator.StringToHash("critterWormTakeDamage");

    public static readonly int crystalBigSnailShellTakeDamage = Animator.StringToHash("crystalBigSnailShellTakeDamage");

    public static readonly int crystalBigSnailTakeDamage = Animator.StringToHash("crystalBigSnailTakeDamage");

    public static readonly int crystalLampTakeDamage = Animator.StringToHash("crystalLampTakeDamage");

    public static readonly int crystalMeteorBoulderTakeDamage = Animator.StringToHash("crystalMeteorBoulderTakeDamage");

    public static readonly int cupidArrowProjectileTakeDamage = Animator.StringToHash("cupidArrowProjectileTakeDamage");

    public static readonly int defaultTakeDamage = Animator.StringToHash("defaultTakeDamage");

    public static readonly int desertBruteTakeDamage = Animator.StringToHash("desertBruteTakeDamage");

    public static readonly int desertBushTakeDamage = Animator.StringToHash("desertBushTakeDamage");

    public static readonly int desertTempleDestructibleTakeDamage = Animator.StringToHash("desertTempleDestructibleTakeDamage");

    public static readonly int emberPitTakeDamage = Animator.StringToHash("emberPitTakeDamage");

    public static readonly int emptyGraveTakeDamage = Animator.StringToHash("emptyGraveTakeDamage");

    public static readonly int fireAoeDamageTakeDamage = Animator.StringToHash("fireAoeDamageTakeDamage");

    public static readonly int fireballProjectileTakeDamage = Animator.StringToHash("fireballProjectileTakeDamage");

    public static readonly int fireflyTakeDamage = Animator.StringToHash("fireflyTakeDamage");

    public static readonly int fishingMerchantTakeDamage = Animator.StringToHash("fishingMerchantTakeDamage");

    public static readonly int fishingNetRackTakeDamage = Animator.StringToHash("fishingNetRackTakeDamage");

    public static readonly int flintlockMusketProjectileTakeDamage = Animator.StringToHash("flintlockMusketProjectileTakeDamage");

    public static readonly int galaxiteChakramProjectileTakeDamage = Animator.StringToHash("galaxiteChakramProjectileTakeDamage");

    public static readonly int galaxiteEnergyProjectileTakeDamage = Animator.StringToHash("galaxiteEnergyProjectileTakeDamage");

    public static readonly int ghostCavelingTakeDamage = Animator.StringToHash("ghostCavelingTakeDamage");

    public static readonly int ghostScholarTakeDamage = Animator.StringToHash("ghostScholarTakeDamage");

    public static readonly int graveTreeTakeDamage = Animator.StringToHash("graveTreeTakeDamage");

    public static readonly int grimyPillarTakeDamage = Animator.StringToHash("grimyPillarTakeDamage");

    public static readonly int grubzookaProjectileTakeDamage = Animator.StringToHash("grubzookaProjectileTakeDamage");

    public static readonly int handMortarProjectileTakeDamage = Animator.StringToHash("handMortarProjectileTakeDamage");

    public static readonly int hiveDestructibleTakeDamage = Animator.StringToHash("hiveDestructibleTakeDamage");

    public static readonly int hiveVeinTakeDamage = Animator.StringToHash("hiveVeinTakeDamage");

    public static readonly int infectedCavelingTakeDamage = Animator.StringToHash("infectedCavelingTakeDamage");

    public static readonly int infoBoardBrokenTakeDamage = Animator.StringToHash("infoBoardBrokenTakeDamage");

    public static readonly int infoBoardLargeTakeDamage = Animator.StringToHash("infoBoardLargeTakeDamage");

    public static readonly int infoBoardSmallTakeDamage = Animator.StringToHash("infoBoardSmallTakeDamage");

    public static readonly int intactGraveTakeDamage = Animator.StringToHash("intactGraveTakeDamage");

    public static readonly int ironArrowProjectileTakeDamage = Animator.StringToHash("ironArrowProjectileTakeDamage");

    public static readonly int jellyfishDestructableTakeDamage = Animator.StringToHash("jellyfishDestructableTakeDamage");

    public static readonly int jellyfishProjectileTakeDamage = Animator.StringToHash("jellyfishProjectileTakeDamage");

    public static readonly int kelpTreeTakeDamage = Animator.StringToHash("kelpTreeTakeDamage");

    public static readonly int kiln1TakeDamage = Animator.StringToHash("kiln1TakeDamage");

    public static readonly int kiln2TakeDamage = Animator.StringToHash("kiln2TakeDamage");

    public static readonly int kingSlimeBossTakeDamage = Animator.StringToHash("kingSlimeBossTakeDamage");

    public static readonly int largeAncientDestructibleTakeDamage = Animator.StringToHash("largeAncientDestructibleTakeDamage");

    public static readonly int largeCityDestructibleTakeDamage = Animator.StringToHash("largeCityDestructibleTakeDamage");

    public static readonly int largeDesertTempleDestructibleTakeDamage = Animator.StringToHash("largeDesertTempleDestructibleTakeDamage");

    public static readonly int largeMoldDestructibleTakeDamage = Animator.StringToHash("largeMoldDestructibleTakeDamage");

    public static readonly int largeShellTakeDamage = Animator.StringToHash("largeShellTakeDamage");

    public static readonly int larvaHiveBossMortarProjectileTakeDamage = Animator.StringToHash("larvaHiveBossMortarProjectileTakeDamage");

    public static readonly int larvaHiveBossTakeDamage = Animator.StringToHash("larvaHiveBossTakeDamage");

    public static readonly int larvaHiveEggTakeDamage = Animator.StringToHash("larvaHiveEggTakeDamage");

    public static readonly int larvaSkewerTakeDamage = Animator.StringToHash("larvaSkewerTakeDamage");

    public static readonly int larvaskinRugRedTakeDamage = Animator.StringToHash("larvaskinRugRedTakeDamage");

    public static readonly int larvaskinRugTakeDamage = Animator.StringToHash("larvaskinRugTakeDamage");

    public static readonly int lavaButterflyTakeDamage = Animator.StringToHash("lavaButterflyTakeDamage");

    public static readonly int lavaPost1TakeDamage = Animator.StringToHash("lavaPost1TakeDamage");

    public static readonly int lavaPost2TakeDamage = Animator.StringToHash("lavaPost2TakeDamage");

    public static readonly int lavaRockTakeDamage = Animator.StringToHash("lavaRockTakeDamage");

    public static readonly int lavaSlimeBlobTakeDamage = Animator.StringToHash("lavaSlimeBlobTakeDamage");

    public static readonly int lavaSlimeBossProjectileTakeDamage = Animator.StringToHash("lavaSlimeBossProjectileTakeDamage");

    public static readonly int lavaSlimeBossTakeDamage = Animator.StringToHash("lavaSlimeBossTakeDamage");

    public static readonly int lavaWoodenDestructibleTakeDamage = Animator.StringToHash("lavaWoodenDestructibleTakeDamage");

    public static readonly int legendaryEnergyProjectileTakeDamage = Animator.StringToHash("legendaryEnergyProjectileTakeDamage");

    public static readonly int mammothFossilTakeDamage = Animator.StringToHash("mammothFossilTakeDamage");

    public static readonly int moldCicadaTakeDamage = Animator.StringToHash("moldCicadaTakeDamage");

    public static readonly int moldDestructibleTakeDamage = Animator.StringToHash("moldDestructibleTakeDamage");

    public static readonly int moldPillarTakeDamage = Animator.StringToHash("moldPillarTakeDamage");

    public static readonly int moldProjectileTakeDamage = Animator.StringToHash("moldProjectileTakeDamage");

    public static readonly int moldTentacleTakeDamage = Animator.StringToHash("moldTentacleTakeDamage");

    public static readonly int moldTreeTakeDamage = Animator.StringToHash("moldTreeTakeDamage");

    public static readonly int moldVeinTakeDamage = Animator.StringToHash("moldVeinTakeDamage");

    public static readonly int moldWellTakeDamage = Animator.StringToHash("moldWellTakeDamage");

    public static readonly int mummyCavelingTakeDamage = Animator.StringToHash("mummyCavelingTakeDamage");

    public static readonly int mummyMortarProjectileTakeDamage = Animator.StringToHash("mummyMortarProjectileTakeDamage");

    public static readonly int mushroomEnemyTakeDamage = Animator.StringToHash("mushroomEnemyTakeDamage");

    public static readonly int oasisPlantTakeDamage = Animator.StringToHash("oasisPlantTakeDamage");

    public static readonly int oceanKingFossilTakeDamage = Animator.StringToHash("oceanKingFossilTakeDamage");

    public static readonly int octarineArrowProjectileTakeDamage = Animator.StringToHash("octarineArrowProjectileTakeDamage");

    public static readonly int octopusBossProjectileTakeDamage = Animator.StringToHash("octopusBossProjectileTakeDamage");

    public static readonly int octopusBossTakeDamage = Animator.StringToHash("octopusBossTakeDamage");

    public static readonly int octopusTentacleTakeDamage = Animator.StringToHash("octopusTentacleTakeDamage");

    public static readonly int oreBoulderTakeDamage = Animator.StringToHash("oreBoulderTakeDamage");

    public static readonly int playerTakeDamage = Animator.StringToHash("playerTakeDamage");

    public static readonly int plumeTreeTakeDamage = Animator.StringToHash("plumeTreeTakeDamage");

    public static readonly int poisonSlimeBossMortarProjectileTakeDamage = Animator.StringToHash("poisonSlimeBossMortarProjectileTakeDamage");

    public static readonly int poisonSlimeBossTakeDamage = Animator.StringToHash("poisonSlimeBossTakeDamage");

    public static readonly int poisonSlimeDestructLargeTakeDamage = Animator.StringToHash("poisonSlimeDestructLargeTakeDamage");

    public static readonly int poisonSlimeDestructMediumTakeDamage = Animator.StringToHash("poisonSlimeDestructMediumTakeDamage");

    public static readonly int poisonSlimeDestructSmallTakeDamage = Animator.StringToHash("poisonSlimeDestructSmallTakeDamage");

    public static readonly int portalTakeDamage = Animator.StringToHash("portalTakeDamage");

    public static readonly int radiationCrystalTakeDmg = Animator.StringToHash("radiationCrystalTakeDmg");

    public static readonly int ruinsCavelingPillarTakeDamage = Animator.StringToHash("ruinsCavelingPillarTakeDamage");

    public static readonly int ruinsCoreReliefTakeDamage = Animator.StringToHash("ruinsCoreReliefTakeDamage");

    public static readonly int ruinsFireplaceTakeDamage = Animator.StringToHash("ruinsFireplaceTakeDamage");

    public static readonly int ruinsGateTakeDamage = Animator.StringToHash("ruinsGateTakeDamage");

    public static readonly int ruinsPiece1TakeDamage = Animator.StringToHash("ruinsPiece1TakeDamage");

    public static readonly int ruinsPiece2TakeDamage = Animator.StringToHash("ruinsPiece2TakeDamage");

    public static readonly int ruinsPiece3TakeDamage = Animator.StringToHash("ruinsPiece3TakeDamage");

    public static readonly int ruinsPiece4TakeDamage = Animator.StringToHash("ruinsPiece4TakeDamage");

    public static readonly int ruinsShelfLargeTakeDamage = Animator.StringToHash("ruinsShelfLargeTakeDamage");

    public static readonly int ruinsShelfSmallTakeDamage = Animator.StringToHash("ruinsShelfSmallTakeDamage");

    public static readonly int ruinsTableSmallTakeDamage = Animator.StringToHash("ruinsTableSmallTakeDamage");

    public static readonly int ruinsTableTakeDamage = Animator.StringToHash("ruinsTableTakeDamage");

    public static readonly int sandExplosionTakeDamage = Animator.StringToHash("sandExplosionTakeDamage");

    public static readonly int scarabBossProjectileTakeDamage = Animator.StringToHash("scarabBossProjectileTakeDamage");

    public static readonly int scarabBossTakeDamage = Animator.StringToHash("scarabBossTakeDamage");

    public static readonly int scarabMortarProjectileTakeDamage = Animator.StringToHash("scarabMortarProjectileTakeDamage");

    public static readonly int seasonalMerchantTakeDamage = Animator.StringToHash("seasonalMerchantTakeDamage");

    public static readonly int shamanBossFireAnticipationTakeDamage = Animator.StringToHash("shamanBossFireAnticipationTakeDamage");

    public static readonly int shamanBossTakeDamage = Animator.StringToHash("shamanBossTakeDamage");

    public static readonly int shockWaveProjectileTakeDamage = Animator.StringToHash("shockWaveProjectileTakeDamage");

    public static readonly int slimeBlobTakeDamage = Animator.StringToHash("slimeBlobTakeDamage");

    public static readonly int slimeBossTakeDamage = Animator.StringToHash("slimeBossTakeDamage");

    public static readonly int slimeDestructLargeTakeDamage = Animator.StringToHash("slimeDestructLargeTakeDamage");

    public static readonly int slimeDestructMediumTakeDamage = Animator.StringToHash("slimeDestructMediumTakeDamage");

    public static readonly int slimeDestructSmallTakeDamage = Animator.StringToHash("slimeDestructSmallTakeDamage");

    public static readonly int slimeMerchantTakeDamage = Animator.StringToHash("slimeMerchantTakeDamage");

    public static readonly int slipperySlimeBossTakeDamage = Animator.StringToHash("slipperySlimeBossTakeDamage");

    public static readonly int smallCrystalGrassTakeDamage = Animator.StringToHash("smallCrystalGrassTakeDamage");

    public static readonly int smallFireballProjectileTakeDamage = Animator.StringToHash("smallFireballProjectileTakeDamage");

    public static readonly int smallTentacleTakeDamage = Animator.StringToHash("smallTentacleTakeDamage");

    public static readonly int smithingBellowTakeDamage = Animator.StringToHash("smithingBellowTakeDamage");

    public static readonly int snowballPyramidTakeDamage = Animator.StringToHash("snowballPyramidTakeDamage");

    public static readonly int spearProjectileTakeDamage = Animator.StringToHash("spearProjectileTakeDamage");

    public static readonly int spearRackTakeDamage = Animator.StringToHash("spearRackTakeDamage");

    public static readonly int stoneLanternTakeDamage = Animator.StringToHash("stoneLanternTakeDamage");

    public static readonly int sulfurTreeTakeDamage = Animator.StringToHash("sulfurTreeTakeDamage");

    public static readonly int tallCrystalGrassTakeDamage = Animator.StringToHash("tallCrystalGrassTakeDamage");

    public static readonly int tallGrassTakeDamage = Animator.StringToHash("tallGrassTakeDamage");

    public static readonly int templeAzeosUrnTakeDamage = Animator.StringToHash("templeAzeosUrnTakeDamage");

    public static readonly int templeGlyphBlockBrokenTakeDamage = Animator.StringToHash("templeGlyphBlockBrokenTakeDamage");

    public static readonly int templeGlyphBlockTakeDamage = Animator.StringToHash("templeGlyphBlockTakeDamage");

    public static readonly int templeGlyphWall1TakeDamage = Animator.StringToHash("templeGlyphWall1TakeDamage");

    public static readonly int templeGlyphWall2TakeDamage = Animator.StringToHash("templeGlyphWall2TakeDamage");

    public static readonly int templeGuardianStatueRaidedTakeDamage = Animator.StringToHash("templeGuardianStatueRaidedTakeDamage");

    public static readonly int templeGuardianStatueTakeDamage = Animator.StringToHash("templeGuardianStatueTakeDamage");

    public static readonly int templeMuralAzeosTakeDamage = Animator.StringToHash("templeMuralAzeosTakeDamage");

    public static readonly int templeMuralOmorothTakeDamage = Animator.StringToHash("templeMuralOmorothTakeDamage");

    public static readonly int templeMuralRaAkarTakeDamage = Animator.StringToHash("templeMuralRaAkarTakeDamage");

    public static readonly int templeOmorothUrnTakeDamage = Animator.StringToHash("templeOmorothUrnTakeDamage");

    public static readonly int templePillarTakeDamage = Animator.StringToHash("templePillarTakeDamage");

    public static readonly int templeRaAkarUrnTakeDamage = Animator.StringToHash("templeRaAkarUrnTakeDamage");

    public static readonly int templeThroneTakeDamage = Animator.StringToHash("templeThroneTakeDamage");

    public static readonly int tiltedGraveTakeDamage = Animator.StringToHash("tiltedGraveTakeDamage");

    public static readonly int turtleRockTakeDamage = Animator.StringToHash("turtleRockTakeDamage");

    public static readonly int vendingMachineBrokenTakeDamage = Animator.StringToHash("vendingMachineBrokenTakeDamage");

    public static readonly int vendingMachineTakeDamage = Animator.StringToHash("vendingMachineTakeDamage");

    public static readonly int waterCoolerDamage = Animator.StringToHash("waterCoolerDamage");

    public static readonly int waterWellTakeDamage = Animator.StringToHash("waterWellTakeDamage");

    public static readonly int wheelbarrowTakeDamage = Animator.StringToHash("wheelbarrowTakeDamage");

    public static readonly int woodArrowProjectileTakeDamage = Animator.StringToHash("woodArrowProjectileTakeDamage");

    public static readonly int woodenDestructibleTakeDamage = Animator.StringToHash("woodenDestructibleTakeDamage");

    public static readonly int woodenSign1TakeDamage = Animator.StringToHash("woodenSign1TakeDamage");

    public static readonly int woodenSign2TakeDamage = Animator.StringToHash("woodenSign2TakeDamage");

    public static readonly int wormTakeDmg = Animator.StringToHash("wormTakeDmg");

    public static readonly int alienTileDamage = Animator.StringToHash("alienTileDamage");

    public static readonly int alienTileDestroy = Animator.StringToHash("alienTileDestroy");

    public static readonly int barnacleGrassDestroy = Animator.StringToHash("barnacleGrassDestroy");

    public static readonly int barnacleGrassInteract = Animator.StringToHash("barnacleGrassInteract");

    public static readonly int cavelingMossDamage = Animator.StringToHash("cavelingMossDamage");

    public static readonly int cavelingMossDestroy = Animator.StringToHash("cavelingMossDestroy");

    public static readonly int chrysalisDamage = Animator.StringToHash("chrysalisDamage");

    public static readonly int chrysalisDestroy = Animator.StringToHash("chrysalisDestroy");

    public static readonly int cityDamage = Animator.StringToHash("cityDamage");

    public static readonly int cityDestroy = Animator.StringToHash("cityDestroy");

    public static readonly int clayDamage = Animator.StringToHash("clayDamage");

    public static readonly int clayDestroy = Animator.StringToHash("clayDestroy");

    public static readonly int coralDamage = Animator.StringToHash("coralDamage");

    public static readonly int coralDestroy = Animator.StringToHash("coralDestroy");

    public static readonly int crystalDamage = Animator.StringToHash("crystalDamage");

    public static readonly int crystalDestroy = Animator.StringToHash("crystalDestroy");

    public static readonly int crystalDestroyLight = Animator.StringToHash("crystalDestroyLight");

    public static readonly int crystalDestructibleDamage = Animator.StringToHash("crystalDestructibleDamage");

    public static readonly int crystalDestructibleDestroy = Animator.StringToHash("crystalDestructibleDestroy");

    public static readonly int defaultTileDamage = Animator.StringToHash("defaultTileDamage");

    public static readonly int defaultTileDestroy = Animator.StringToHash("defaultTileDestroy");

    public static readonly int eerieDamage = Animator.StringToHash("eerieDamage");

    public static readonly int eerieDestroy = Animator.StringToHash("eerieDestroy");

    public static readonly int explodingWallBlockCountDown = Animator.StringToHash("explodingWallBlockCountDown");

    public static readonly int explodingWallBlockDamage = Animator.StringToHash("explodingWallBlockDamage");

    public static readonly int explodingWallBlockDestroy = Animator.StringToHash("explodingWallBlockDestroy");

    public static readonly int explodingWallBlockWobble = Animator.StringToHash("explodingWallBlockWobble");

    public static readonly int explodingWallDesertBlockCountDown = Animator.StringToHash("explodingWallDesertBlockCountDown");

    public static readonly int explodingWallDesertBlockDamage = Animator.StringToHash("explodingWallDesertBlockDamage");

    public static readonly int explodingWallDesertBlockDamageDestroy = Animator.StringToHash("explodingWallDesertBlockDamageDestroy");

    public static readonly int explodingWallDesertBlockWobble = Animator.StringToHash("explodingWallDesertBlockWobble");

    public static readonly int featherTreeDestroy = Animator.StringToHash("featherTreeDestroy");

    public static readonly int featherTreeDmg = Animator.StringToHash("featherTreeDmg");

    public static readonly int featherTreeInteract = Animator.StringToHash("featherTreeInteract");

    public static readonly int fungalSoilDamage = Animator.StringToHash("fungalSoilDamage");

    public static readonly int fungalSoilDestroy = Animator.StringToHash("fungalSoilDestroy");

    public static readonly int galaxiteDamage = Animator.StringToHash("galaxiteDamage");

    public static readonly int galaxiteDestroy = Animator.StringToHash("galaxiteDestroy");

    public static readonly int glassDestroy = Animator.StringToHash("glassDestroy");

    public static readonly int hiveGroundDamage = Animator.StringToHash("hiveGroundDamage");

    public static readonly int hiveGroundDestroy = Animator.StringToHash("hiveGroundDestroy");

    public static readonly int hiveWallDamage = Animator.StringToHash("hiveWallDamage");

    public static readonly int hiveWallDestroy = Animator.StringToHash("hiveWallDestroy");

    public static readonly int lavaStoneDamage = Animator.StringToHash("lavaStoneDamage");

    public static readonly int lavaStoneDestroy = Animator.StringToHash("lavaStoneDestroy");

    public static readonly int limestoneDamage = Animator.StringToHash("limestoneDamage");

    public static readonly int limestoneDestroy = Animator.StringToHash("limestoneDestroy");

    public static readonly int looseFlooringDamage = Animator.StringToHash("looseFlooringDamage");

    public static readonly int looseFlooringDestroy = Animator.StringToHash("looseFlooringDestroy");

    public static readonly int meadowDamage = Animator.StringToHash("meadowDamage");

    public static readonly int meadowDestroy = Animator.StringToHash("meadowDestroy");

    public static readonly int metalDamage = Animator.StringToHash("metalDamage");

    public static readonly int metalDestroy = Animator.StringToHash("metalDestroy");

    public static readonly int moldDamage = Animator.StringToHash("moldDamage");

    public static readonly int moldDestroy = Animator.StringToHash("moldDestroy");

    public static readonly int natureDamage = Animator.StringToHash("natureDamage");

    public static readonly int natureDestroy = Animator.StringToHash("natureDestroy");

    public static readonly int oreHit = Animator.StringToHash("oreHit");

    public static readonly int pandoriumCrystalDamage = Animator.StringToHash("pandoriumCrystalDamage");

    public static readonly int pandoriumCrystalDestroy = Animator.StringToHash("pandoriumCrystalDestroy");

    public static readonly int pandoriumCrystalSpark = Animator.StringToHash("pandoriumCrystalSpark");

    public static readonly int passageDamage = Animator.StringToHash("passageDamage");

    public static readonly int passageDestroy = Animator.StringToHash("passageDestroy");

    public static readonly int passageDestructibleDeath = Animator.StringToHash("passageDestructibleDeath");

    public static readonly int passageLargeDestructibleDeath = Animator.StringToHash("passageLargeDestructibleDeath");

    public static readonly int passageLargeDestructibleDmg = Animator.StringToHash("passageLargeDestructibleDmg");

    public static readonly int RosePetalsDamaged = Animator.StringToHash("RosePetalsDamaged");

    public static readonly int RosePetalsDestroyed = Animator.StringToHash("RosePetalsDestroyed");

    public static readonly int rugDamage = Animator.StringToHash("rugDamage");

    public static readonly int rugDestroy = Animator.StringToHash("rugDestroy");

    public static readonly int sandDestroy = Animator.StringToHash("sandDestroy");

    public static readonly int scarletDamage = Animator.StringToHash("scarletDamage");

    public static readonly int scarletDestroy = Animator.StringToHash("scarletDestroy");

    public static readonly int slimeGroundDamage = Animator.StringToHash("slimeGroundDamage");

    public static readonly int slimeGroundDestroy = Animator.StringToHash("slimeGroundDestroy");

    public static readonly int snowGroundDestroy = Animator.StringToHash("snowGroundDestroy");

    public static readonly int snowWallDestroy = Animator.StringToHash("snowWallDestroy");

    public static readonly int stoneBricksDamage = Animator.StringToHash("stoneBricksDamage");

    public static readonly int stoneBricksDestroy = Animator.StringToHash("stoneBricksDestroy");

    public static readonly int stoneDamage = Animator.StringToHash("stoneDamage");

    public static readonly int stoneDestroy = Animator.StringToHash("stoneDestroy");

    public static readonly int strawDamage = Animator.StringToHash("strawDamage");

    public static readonly int strawDestroy = Animator.StringToHash("strawDestroy");

    public static readonly int sulfurBudDestroy = Animator.StringToHash("sulfurBudDestroy");

    public static readonly int turfDamage = Animator.StringToHash("turfDamage");

    public static readonly int turfDestroy = Animator.StringToHash("turfDestroy");

    public static readonly int weakHit = Animator.StringToHash("weakHit");

    public static readonly int wireDamage = Animator.StringToHash("wireDamage");

    public static readonly int wireDestroy = Animator.StringToHash("wireDestroy");

    public static readonly int woodCrystalDestroy = Animator.StringToHash("woodCrystalDestroy");

    public static readonly int woodGleamTileDamage = Animator.StringToHash("woodGleamTileDamage");

    public static readonly int woodGleamTileDestroy = Animator.StringToHash("woodGleamTileDestroy");

    public static readonly int woodRootDestroy = Animator.StringToHash("woodRootDestroy");

    public static readonly int woodTileDamage = Animator.StringToHash("woodTileDamage");

    public static readonly int woodTilleDestroy = Animator.StringToHash("woodTilleDestroy");

    public static readonly int drillTool = Animator.StringToHash("drillTool");

    public static readonly int drillToolEnd = Animator.StringToHash("drillToolEnd");

    public static readonly int drillToolImpactLoop = Animator.StringToHash("drillToolImpactLoop");

    public static readonly int drillToolJam = Animator.StringToHash("drillToolJam");

    public static readonly int drillToolLoop = Animator.StringToHash("drillToolLoop");

    public static readonly int drillToolStart = Animator.StringToHash("drillToolStart");

    public static readonly int laserDrillToolEnd = Animator.StringToHash("laserDrillToolEnd");

    public static readonly int laserDrillToolImpactLoop = Animator.StringToHash("laserDrillToolImpactLoop");

    public static readonly int laserDrillToolJam = Animator.StringToHash("laserDrillToolJam");

    public static readonly int laserDrillToolLoop = Animator.StringToHash("laserDrillToolLoop");

    public static readonly int laserDrillToolStart = Animator.StringToHash("laserDrillToolStart");

    public static readonly int lowHealth = Animator.StringToHash("lowHealth");

    public static readonly int roofingTool = Animator.StringToHash("roofingTool");

    public static readonly int scarletDrillToolEnd = Animator.StringToHash("scarletDrillToolEnd");

    public static readonly int scarletDrillToolJam = Animator.StringToHash("scarletDrillToolJam");

    public static readonly int scarletDrillToolLoop = Animator.StringToHash("scarletDrillToolLoop");

    public static readonly int scarletDrillToolStart = Animator.StringToHash("scarletDrillToolStart");

    public static readonly int upgradeForgeTier1 = Animator.StringToHash("upgradeForgeTier1");

    public static readonly int upgradeForgeTier2 = Animator.StringToHash("upgradeForgeTier2");

    public static readonly int upgradeForgeTier3 = Animator.StringToHash("upgradeForgeTier3");

    public static readonly int upgradeForgeTier4 = Animator.StringToHash("upgradeForgeTier4");

    public static readonly int useCattleCage = Animator.StringToHash("useCattleCage");

    public static readonly int valentinePresent = Animator.StringToHash("valentinePresent");

    public static readonly int waterLoop = Animator.StringToHash("waterLoop");

    public static readonly int waypointActivate = Animator.StringToHash("waypointActivate");

    public static readonly int waypointStartup = Animator.StringToHash("waypointStartup");

    public static readonly int anchorAxeAttack = Animator.StringToHash("anchorAxeAttack");

    public static readonly int anchorAxeImpact = Animator.StringToHash("anchorAxeImpact");

    public static readonly int ancientSpearAttack = Animator.StringToHash("ancientSpearAttack");

    public static readonly int ancientSpearImpact = Animator.StringToHash("ancientSpearImpact");

    public static readonly int ancientSpearStrongAttack = Animator.StringToHash("ancientSpearStrongAttack");

    public static readonly int arcaneStaffAttack = Animator.StringToHash("arcaneStaffAttack");

    public static readonly int arcaneStaffProjectileImpact = Animator.StringToHash("arcaneStaffProjectileImpact");

    public static readonly int arcaneStaffProjectileSpawn = Animator.StringToHash("arcaneStaffProjectileSpawn");

    public static readonly int atlantianWordSwordAttack = Animator.StringToHash("atlantianWordSwordAttack");

    public static readonly int atlantianWordSwordImpact = Animator.StringToHash("atlantianWordSwordImpact");

    public static readonly int basicStaffAttack = Animator.StringToHash("basicStaffAttack");

    public static readonly int battleAxeAttack = Animator.StringToHash("battleAxeAttack");

    public static readonly int battleAxeImpact = Animator.StringToHash("battleAxeImpact");

    public static readonly int brokenLegendarySwordAttack = Animator.StringToHash("brokenLegendarySwordAttack");

    public static readonly int brokenLegendarySwordImpact = Animator.StringToHash("brokenLegendarySwordImpact");

    public static readonly int chaosStaffAttack = Animator.StringToHash("chaosStaffAttack");

    public static readonly int copperSwordAttack = Animator.StringToHash("copperSwordAttack");

    public static readonly int copperSwordImpact = Animator.StringToHash("copperSwordImpact");

    public static readonly int defaultSledgeAttack = Animator.StringToHash("defaultSledgeAttack");

    public static readonly int defaultSledgeImpact = Animator.StringToHash("defaultSledgeImpact");

    public static readonly int fireballStaffAttack = Animator.StringToHash("fireballStaffAttack");

    public static readonly int galaxiteDaggerAttack = Animator.StringToHash("galaxiteDaggerAttack");

    public static readonly int galaxiteDaggerImpact = Animator.StringToHash("galaxiteDaggerImpact");

    public static readonly int galaxiteSwordAttack = Animator.StringToHash("galaxiteSwordAttack");

    public static readonly int galaxiteSwordImpact = Animator.StringToHash("galaxiteSwordImpact");

    public static readonly int huntingSpearAttack = Animator.StringToHash("huntingSpearAttack");

    public static readonly int huntingSpearImpact = Animator.StringToHash("huntingSpearImpact");

    public static readonly int huntingSpearStrongAttack = Animator.StringToHash("huntingSpearStrongAttack");

    public static readonly int HydraBoneSwordAttack = Animator.StringToHash("HydraBoneSwordAttack");

    public static readonly int HydraBoneSwordImpact = Animator.StringToHash("HydraBoneSwordImpact");

    public static readonly int ironSwordAttack = Animator.StringToHash("ironSwordAttack");

    public static readonly int ironSwordImpact = Animator.StringToHash("ironSwordImpact");

    public static readonly int knockback = Animator.StringToHash("knockback");

    public static readonly int larvaSpikeClubAttack = Animator.StringToHash("larvaSpikeClubAttack");

    public static readonly int larvaSpikeClubImpact = Animator.StringToHash("larvaSpikeClubImpact");

    public static readonly int laserGunLoop = Animator.StringToHash("laserGunLoop");

    public static readonly int lavaAxeAttack = Animator.StringToHash("lavaAxeAttack");

    public static readonly int lavaAxeImpact = Animator.StringToHash("lavaAxeImpact");

    public static readonly int legendarySwordAttack = Animator.StringToHash("legendarySwordAttack");

    public static readonly int legendarySwordImpact = Animator.StringToHash("legendarySwordImpact");

    public static readonly int maxWindupBlips = Animator.StringToHash("maxWindupBlips");

    public static readonly int octarineAxeAttack = Animator.StringToHash("octarineAxeAttack");

    public static readonly int octarineAxeImpact = Animator.StringToHash("octarineAxeImpact");

    public static readonly int octarineSwordAttack = Animator.StringToHash("octarineSwordAttack");

    public static readonly int octarineSwordImpact = Animator.StringToHash("octarineSwordImpact");

    public static readonly int ritualDaggerAttack = Animator.StringToHash("ritualDaggerAttack");

    public static readonly int ritualDaggerImpact = Animator.StringToHash("ritualDaggerImpact");

    public static readonly int runeSongSecondaryAttack = Animator.StringToHash("runeSongSecondaryAttack");

    public static readonly int runeSongWindup = Animator.StringToHash("runeSongWindup");

    public static readonly int scarletDaggerAttack = Animator.StringToHash("scarletDaggerAttack");

    public static readonly int scarletDaggerImpact = Animator.StringToHash("scarletDaggerImpact");

    public static readonly int scarletSwordAttack = Animator.StringToHash("scarletSwordAttack");

    public static readonly int scarletSwordImpact = Animator.StringToHash("scarletSwordImpact");

    public static readonly int scholarStaffAttack = Animator.StringToHash("scholarStaffAttack");

    public static readonly int slimeStaffAttack = Animator.StringToHash("slimeStaffAttack");

    public static readonly int slimeSwordAttack = Animator.StringToHash("slimeSwordAttack");

    public static readonly int slimeSwordImpact = Animator.StringToHash("slimeSwordImpact");

    public static readonly int slipperySlimeSwordAttack = Animator.StringToHash("slipperySlimeSwordAttack");

    public static readonly int slipperySlimeSwordImpact = Animator.StringToHash("slipperySlimeSwordImpact");

    public static readonly int solariteMiningPickAttack = Animator.StringToHash("solariteMiningPickAttack");

    public static readonly int solariteMiningPickImpact = Animator.StringToHash("solariteMiningPickImpact");

    public static readonly int solariteSwordAttack = Animator.StringToHash("solariteSwordAttack");

    public static readonly int solariteSwordImpact = Animator.StringToHash("solariteSwordImpact");

    public static readonly int strongAttackAxe = Animator.StringToHash("strongAttackAxe");

    public static readonly int strongAttackBlowPipe = Animator.StringToHash("strongAttackBlowPipe");

    public static readonly int strongAttackBow = Animator.StringToHash("strongAttackBow");

    public static readonly int strongAttackLavaAxe = Animator.StringToHash("strongAttackLavaAxe");

    public static readonly int strongAttackLegendaryBow = Animator.StringToHash("strongAttackLegendaryBow");

    public static readonly int strongAttackSpikeClub = Animator.StringToHash("strongAttackSpikeClub");

    public static readonly int strongAttackStaffChaos = Animator.StringToHash("strongAttackStaffChaos");

    public static readonly int strongAttackStaffFire = Animator.StringToHash("strongAttackStaffFire");

    public static readonly int strongAttackStaffScholar = Animator.StringToHash("strongAttackStaffScholar");

    public static readonly int strongAttackStaffSun = Animator.StringToHash("strongAttackStaffSun");

    public static readonly int strongAttackWoodenBow = Animator.StringToHash("strongAttackWoodenBow");

    public static readonly int sunStaffAttack = Animator.StringToHash("sunStaffAttack");

    public static readonly int tentacleWhipAttack = Animator.StringToHash("tentacleWhipAttack");

    public static readonly int tentacleWhipImpact = Animator.StringToHash("tentacleWhipImpact");

    public static readonly int tinAxeAttack = Animator.StringToHash("tinAxeAttack");

    public static readonly int tinAxeImpact = Animator.StringToHash("tinAxeImpact");

    public static readonly int tinDaggerAttack = Animator.StringToHash("tinDaggerAttack");

    public static readonly int tinDaggerImpact = Animator.StringToHash("tinDaggerImpact");

    public static readonly int tinSwordAttack = Animator.StringToHash("tinSwordAttack");

    public static readonly int tinSwordImpact = Animator.StringToHash("tinSwordImpact");

    public static readonly int windup = Animator.StringToHash("windup");

    public static readonly int windupAxe = Animator.StringToHash("windupAxe");

    public static readonly int windupBlowPipe = Animator.StringToHash("windupBlowPipe");

    public static readonly int windupBow = Animator.StringToHash("windupBow");

    public static readonly int windupFlintlock = Animator.StringToHash("windupFlintlock");

    public static readonly int windupLavaAxe = Animator.StringToHash("windupLavaAxe");

    public static readonly int windupLegendaryBow = Animator.StringToHash("windupLegendaryBow");

    public static readonly int windupRazorFlake = Animator.StringToHash("windupRazorFlake");

    public static readonly int windupSpear = Animator.StringToHash("windupSpear");

    public static readonly int windupSpikeClub = Animator.StringToHash("windupSpikeClub");

    public static readonly int windupStaffChaos = Animator.StringToHash("windupStaffChaos");

    public static readonly int windupStaffFire = Animator.StringToHash("windupStaffFire");

    public static readonly int windupStaffScholar = Animator.StringToHash("windupStaffScholar");

    public static readonly int windupStaffSun = Animator.StringToHash("windupStaffSun");

    public static readonly int windupSword = Animator.StringToHash("windupSword");

    public static readonly int woodSwordAttack = Animator.StringToHash("woodSwordAttack");

    public static readonly int woodSwordImpact = Animator.StringToHash("woodSwordImpact");

    public static readonly int zealotSwordAttack = Animator.StringToHash("zealotSwordAttack");

    public static readonly int zealotSwordImpact = Animator.StringToHash("zealotSwordImpact");

    public static readonly int windOrganDesert = Animator.StringToHash("windOrganDesert");

    public static readonly int windOrganNature = Animator.StringToHash("windOrganNature");

    public static readonly int windOrganSea = Animator.StringToHash("windOrganSea");
}
