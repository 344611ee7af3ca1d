/// <summary>
/// What a condition does.
/// </summary>
public enum ConditionEffect
{
}
