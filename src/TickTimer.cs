using Unity.NetCode;

/// <summary>A timer that runs targetTicks ticks from startTick to stopTick.</summary>
public struct TickTimer
{
    public NetworkTick startTick;
    public uint targetTicks;
    public NetworkTick stopTick;

    public void Start(NetworkTick currentTick)
    {
        startTick = currentTick;
        stopTick = new NetworkTick(currentTick.SerializedData + targetTicks);
    }
}
