/// <summary>
/// Invalid and NUM_TYPES both equal zero, so no cooldown types are defined.
/// </summary>
public enum LocalSharedCooldownType : int
{
    Invalid = 0,
    NUM_TYPES = 0
}
