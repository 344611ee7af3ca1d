/*
 * Unity ECS component data that stores a single integer count of physics ticks.
 */
using Unity.Entities;
namespace PredictionSmoothing
{
    public struct LastRecordedPhysicsStepsForPredictionSmoothingCD : IComponentData
    {
        public int physicsTicks;
    }
}
