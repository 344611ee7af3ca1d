namespace BelneVik
{
    /// <summary>
    /// Members have no explicit values, so each is one more than the member before it, and
    /// inserting or reordering members renumbers every later one.
    /// </summary>
    public enum LayerName
    {
        /// <summary>
        /// none is 0, the value of a LayerName that was never assigned.
        /// </summary>
        none,
        roof,
        roofHole,   
        wall,
        wallFront,
        wallTopShadowCaster,
        wallCrack,
        wallCrackFront,
        ground,
        groundFront,
        water,
        waterFront,
        pit,
        ore,
        oreFront,
        bigRoot,
        dugUpGround,
        wateredGround,
        groundSlime,
        ancientCrystal,
        ancientCrystalFront,
        chrysalis,
        smallStones,
        wallGrass,
        smallGrass,
        smallGrassStraws,
        debris,
        sunBeam,

        /// <summary>
        /// Blank lines only group members and leave numbering unchanged, so floor follows sunBeam
        /// as 28.
        /// </summary>
        floor,
        bridge,
        bridgeFront,
        fence,
        rug,
        circuitPlate,
        ancientCircuitPlate,
        floorCrack,
        rail,

        greatWall,
        greatWallFront,
        greatWallEmissive,
        greatWallParticles,

        waterEmissive,
        litFloor,

        debris2,

        GroundSlimeEmissive,

        looseFlooring,
        litFloorEmissive,
        bigRootShadow,
        fenceShadow,
        fenceFront,
        wallColorShadow,
        thinWall,
        thinWallFront,
        thinWallColorShadow,
        immune,
        fenceIndirectLight,
        wallIndirectLight,
        /// <summary>
        /// bigRootIndirectLight is 56, so the enum spans 57 values.
        /// </summary>
        bigRootIndirectLight,
    }
}
