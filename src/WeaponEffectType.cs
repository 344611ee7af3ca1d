/// <summary>
/// Six weapon effect kinds, numbered zero through five in order.
/// </summary>
public enum WeaponEffectType
{
    Metal,
    Fire,
    Ancient,
    Octarine,
    Seaweed,
    Pandorium
}
