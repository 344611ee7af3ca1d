namespace Vellatix.ECS.Components
{
    /// <summary>State of the giant cicada boss; replicated as an int.</summary>
    public enum GiantCicadaBossInternalState
    {
    }
}
