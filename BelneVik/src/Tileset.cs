/*
 * Declares the tileset identifiers in the BelneVik namespace with implicit numbering. Dirt is 0
 * and each later member is one higher, so inserting a member anywhere but the end changes the
 * number of every member after it.
 */
namespace BelneVik
{
    public enum Tileset
    {
        Dirt,
        Stone,
        Obsidian,
        Lava,
        Extras,
        BaseBuildingWood,
        LarvaHive,
        BaseBuildingStone,
        Nature,
        Mold,
        Sea,
        Clay,
        Sand,
        Turf,
        BaseBuildingUnpainted,
        BaseBuildingYellow,
        BaseBuildingGreen,
        BaseBuildingRed,
        BaseBuildingPurple,
        BaseBuildingBlue,
        BaseBuildingBrown,
        BaseBuildingWhite,
        BaseBuildingBlack,
        BaseBuildingScarlet,
        City,
        BaseBuildingCoral,
        Desert,
        DesertTemple,
        BaseBuildingGalaxite,
        DesertTemple2,
        BaseBuildingMetal,
        Snow,
        BaseBuildingValentine,
        BaseBuildingEaster,
        Glass,
        Meadow,
        Explosive,
        BaseBuildingOrange,
        BaseBuildingPink,
        BaseBuildingCyan,
        BaseBuildingGrey,
        
        /// <summary>
        /// The glass colour variants run from GlassYellow at 41 to GlassGrey at 52.
        /// </summary>
        GlassYellow,
        GlassGreen,
        GlassRed,
        GlassPurple,
        GlassBlue,
        GlassBrown,
        GlassWhite,
        GlassBlack,
        GlassOrange,
        GlassPink,
        GlassCyan,
        GlassGrey,
        
        BaseBuildingMeadow,
        DarkStone,
        Crystal,
        Alien,
        BasebuildingGleamWood,
        Eerie,
        NaturalExplosive,
        Passage,
        BaseBuildingPeach,
        BaseBuildingTeal,
        
        GlassPeach,
        GlassTeal,
        
        GrimyStone,
        Oasis,
        ExplosiveForest,
        ExplosiveDesert,
        
        /// <summary>
        /// MAX_VALUE is 69, the count of the tilesets above it, so it sits one past the last real
        /// value, ExplosiveDesert at 68.
        /// </summary>
        MAX_VALUE
    }
}
