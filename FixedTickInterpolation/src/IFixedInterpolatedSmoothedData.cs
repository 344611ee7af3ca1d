namespace FixedTickInterpolation
{
    /// <summary>
    /// Smoothed component that a fixed interpolated state writes its blended value into.
    /// </summary>
    public interface IFixedInterpolatedSmoothedData : Unity.Entities.IComponentData
    {
    }
}
