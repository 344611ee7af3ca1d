/*
 * Music roster identifiers with explicit integers; values 0 to 7 cover general states such as
 * title, intro, boss and credits, and later values name specific biomes, dungeons and bosses.
 */
using UnityEngine;

public enum MusicRosterType : int
{
    DEFAULT = 0,
    TITLE = 1,
    INTRO = 2,
    MAIN = 3,
    BOSS = 4,
    DONT_PLAY_MUSIC = 5,
    CREDITS = 6,
    MYSTERY = 7,
    /// <summary>
    /// Numbering skips 8 and 9 and resumes at 10, then runs consecutively up to 38.
    /// </summary>
    EDITOR = 10,
    HOME_BASE = 11,
    STONE_BIOME = 12,
    LARVA_BIOME = 13,
    NATURE_BIOME = 14,
    SLIME_BIOME = 15,
    SEA_BIOME = 16,
    MOLD_DUNGEON = 17,
    CITY_DUNGEON = 18,
    KING_SLIME = 19,
    HIVE_MOTHER_SLEEPING = 20,
    HIVE_MOTHER_FIGHT = 21,
    DESERT_BIOME = 22,
    GHORM = 23,
    MALUGAZ = 24,
    AZEOS = 25,
    OMOROTH = 26,
    LAVA_DUNGEON = 27,
    SCARAB_BOSS = 28,
    MEADOW = 29,
    EVENT_TERMINAL = 30,
    CRYSTAL_BIOME = 31,
    SNAKE_BOSS = 32,
    CORE_COMMANDER_PHASE1 = 33,
    CORE_COMMANDER_PHASE2 = 34,
    OUTRO = 35,
    HYDRA_BOSS = 36,
    PASSAGE_BIOME = 37,
    GIANT_CICADA_BOSS = 38
}
