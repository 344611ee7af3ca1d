// Stand-in for Unity.Core: the world's time of one update.
namespace Unity.Core
{
    public readonly struct TimeData
    {
        public readonly float DeltaTime;

        public TimeData(double elapsedTime, float deltaTime)
        {
            DeltaTime = deltaTime;
        }
    }
}
