/// <summary>
/// Actions an event terminal can take: idle, toggle on, toggle off or hold.
/// </summary>
public enum EventTerminalAction
{
    Idle,
    ToggleOn,
    ToggleOff,
    Hold,
}
