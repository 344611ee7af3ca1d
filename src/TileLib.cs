/*
 * Serializable pairs of tile type and tileset; TileRequirement adds a bool flag beside its
 * tileset.
 */
using System;
using BelneVik;

[Serializable]
public struct TileCondition
{
    public TileType tileType;
    public Tileset tileset;
}

[Serializable]
public struct TileRequirement
{
    public TileType tileType;
    public bool mustAlsoMatchTileset;
    public Tileset tileset;
}
