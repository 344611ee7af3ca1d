namespace Vellatix.UnityExtensions
{
    /// <summary>
    /// A float2 value for each of the four facing directions.
    /// </summary>
    public struct FourDirectionFloat2
    {
    }
}
