namespace Vellatix.UnityExtensions
{
    /// <summary>
    /// The four facing directions on the ground plane.
    /// </summary>
    public struct Direction
    {
        public enum Id
        {
            POSITIVE_X,
            NEGATIVE_X,
            POSITIVE_Z,
            NEGATIVE_Z
        }
    }
}
