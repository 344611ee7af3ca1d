/// <summary>
/// How hair shows under a helm: hidden, partly shown or fully shown.
/// </summary>
public enum HelmHairType : int
{
    Hide = 0,
    PartlyShown = 1,
    FullyShow = 2
}
