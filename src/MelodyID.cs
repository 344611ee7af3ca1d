/// <summary>
/// Melody identifiers with explicit, consecutive integers from None = 0 to Among = 23, so each name
/// maps to exactly one value.
/// </summary>
public enum MelodyID : int
{
    None = 0,
    Test = 1,
    Menu = 2,
    Dirt2 = 3,
    Dirt5 = 4,
    Clay1 = 5,
    Clay3 = 6,
    Stone1 = 7,
    Stone2 = 8,
    Nature1 = 9,
    Nature2 = 10,
    Sea1 = 11,
    Sea2 = 12,
    Desert1 = 13,
    Desert2 = 14,
    Shave = 15,
    Lick = 16,
    Twinkle = 17,
    Elise = 18,
    Storm = 19,
    Super = 20,
    Roll = 21,
    Megalo = 22,
    Among = 23
}
