/// <summary>
/// Damage immunity state; Invalid is -1, so the default value zero means Vulnerable.
/// </summary>
public enum ImmuneToDamageState {
    Invalid = -1,
    Vulnerable = 0,
    Immune = 1
}
