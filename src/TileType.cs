/// <summary>
/// The kind of a tile.
/// </summary>
public enum TileType
{
}
