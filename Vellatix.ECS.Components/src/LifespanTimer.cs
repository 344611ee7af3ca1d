namespace Vellatix.ECS.Components
{
    /// <summary>A lifespan and whether it runs on unscaled time.</summary>
    public struct LifespanTimer
    {
        public float lifespan;
        public bool unscaled;
    }
}
