/// <summary>
/// Three hydra boss variants: Nature, Sea and Desert.
/// </summary>
public enum HydraBossType
{
    Nature,
    Sea,
    Desert,
}
