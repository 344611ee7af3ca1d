/// <summary>
/// Gender values with explicit integers; Neutral is zero, so it is the default value.
/// </summary>
public enum Gender : int
{
    Neutral = 0,
    Male = 1,
    Female = 2
}
