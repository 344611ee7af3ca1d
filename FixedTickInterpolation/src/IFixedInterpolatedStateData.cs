/*
 * Contract for ECS component data that receives a new state of type T through Swap and produces
 * smoothed data of type D through Interpolate.
 */
namespace FixedTickInterpolation
{
    public interface IFixedInterpolatedStateData<T, D> : Unity.Entities.IComponentData
        where T : struct, Unity.Entities.IComponentData
        where D : struct, IFixedInterpolatedSmoothedData
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void Swap(T newState);

        /// <summary>
        /// Results are written into the caller's D by reference, driven by a normalized time value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        void Interpolate(ref D interpolatedData, float normalizedTimeAhead);
    }
}
