/// <summary>
/// Map marker kinds: None at zero, a ping, and four numbered markers.
/// </summary>
public enum UserMapMarkerType
{
	None,
	Ping,
	Marker1,
	Marker2,
	Marker3,
	Marker4
}
