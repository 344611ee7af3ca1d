/// <summary>
/// A region of the world.
/// </summary>
public enum Biome
{
}
