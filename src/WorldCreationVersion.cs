/// <summary>
/// Sequential version identifiers, Unknown at zero, with __MAX one past the last.
/// </summary>
public enum WorldCreationVersion
{
    Unknown = 0,
	EarlyAccess = 1,
	Ck10x = 2,
	Ck110 = 3,
	Ck111 = 4,
	Ck112 = 5,
	__MAX = 6,
}
