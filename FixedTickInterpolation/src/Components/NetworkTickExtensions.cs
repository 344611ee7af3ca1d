using Unity.NetCode;

namespace FixedTickInterpolation.Components
{
    public static class NetworkTickExtensions
    {
        /// <summary>
        /// True when the tick is the other tick or older than it.
        /// </summary>
        public static bool IsSameOrOlderThan(this NetworkTick tick, NetworkTick other) => tick.TicksSince(other) <= 0;
    }
}
