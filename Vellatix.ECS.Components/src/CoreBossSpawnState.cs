namespace Vellatix.ECS.Components
{
    /// <summary>Spawn state of the core boss; replicated as an int.</summary>
    public enum CoreBossSpawnState
    {
    }
}
