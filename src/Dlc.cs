/// <summary>
/// Declares only a None member, so no other value is named here.
/// </summary>
public enum Dlc
{
	None,
}
