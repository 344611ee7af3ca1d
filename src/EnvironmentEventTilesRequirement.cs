/*
 * Serializable rule that requires a minimum count of tiles of one tile type within the listed
 * tilesets.
 */
using System.Collections.Generic;
using BelneVik;

[System.Serializable]
public struct EnvironmentEventTilesRequirement
{
    public int minimumAmountOfTiles;
    public TileType tileType;
    public List<Tileset> tilesets;
}
