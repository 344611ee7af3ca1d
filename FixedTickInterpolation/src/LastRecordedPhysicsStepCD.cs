/*
 * ECS component holding a single 32-bit count of physics ticks.
 */
using System;
using Unity.Entities;

namespace FixedTickInterpolation
{
    public struct LastRecordedPhysicsStepCD : IComponentData
    {
        public Int32 physicsTicks;
    }
}
