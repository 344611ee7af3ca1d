/// <summary>
/// Two shirt display states; the default zero value is FullyShow.
/// </summary>
public enum ShirtVisibility
{
    FullyShow,
    Hide
}
