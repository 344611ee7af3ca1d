/// <summary>
/// Eight world generation setting kinds, implicitly numbered zero through seven.
/// </summary>
public enum WorldGenerationSettingType
{
    Chaos,
    OreDensity,
    Tunnels,
    Chambers,
    Rivers,
    Lakes,
    Pits,
    CeilingHoles,
}
