using UnityEngine;

/// <summary>
/// Music categories: none, biome or dungeon, with None as zero.
/// </summary>
public enum MusicType : int
{
    None = 0,
    Biome = 1,
    Dungeon = 2
}
