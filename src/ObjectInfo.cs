/// <summary>
/// Describes the object an entity's MonoBehaviour shows.
/// </summary>
public class ObjectInfo
{
}
