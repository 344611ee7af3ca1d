/// <summary>
/// Kinds of environment events, with explicit integer values and None as zero.
/// </summary>
public enum EnvironmentEventType
{
    None = 0,
    SpawnLarvas = 1,
    SpawnBombScarabs = 2,
    SpawnOmorothTentacles = 3,
    CaveIn = 4
}
