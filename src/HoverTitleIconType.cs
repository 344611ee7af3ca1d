/// <summary>
/// Icon kinds for hover titles; None comes first, so it is the default value.
/// </summary>
public enum HoverTitleIconType
{
    None,
    Edible,
    Valuable,
    Key,
}
