/// <summary>
/// Soul identifiers where None is zero and __MAX_VALUE follows the six souls.
/// </summary>
public enum SoulID 
{
    None = 0,
    SoulOfAzeos = 1,
    SoulOfOmoroth = 2,
    SoulOfScarab = 3,
    SoulOfNatureHydra = 4,
    SoulOfSeaHydra = 5,
    SoulOfDesertHydra = 6,
    __MAX_VALUE = 7,
}
