/// <summary>
/// Five ordered setting levels, from Off at zero to Extreme at four.
/// </summary>
public enum WorldGenerationSettingLevel
{
    Off,
    Low,
    Normal,
    High,
    Extreme
}
