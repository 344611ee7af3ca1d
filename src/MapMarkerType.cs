/// <summary>
/// Map marker kinds with explicit integers; None is zero and the default.
/// </summary>
public enum MapMarkerType : int
{
    None = 0,
    Player = 1,
    PlayerGrave = 2,
    Ping = 3,
    Portal = 4,
    Unique = 5,
    UserPlacedMarker = 6,
    Waypoint = 7
}
