/// <summary>
/// Generation types with Undefined at -1, so the default zero is Classic.
/// </summary>
public enum WorldGenerationType
{
	Undefined = -1,
	Classic = 0,
	FullRelease = 1,
	Creative = 2
}
