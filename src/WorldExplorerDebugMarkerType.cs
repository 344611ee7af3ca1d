/// <summary>
/// Debug marker shapes: Box is zero, Circle is one.
/// </summary>
public enum WorldExplorerDebugMarkerType
{
	Box,
	Circle
}
