/// <summary>
/// Spawn type enum with the same two members, Spot and Cluster, as the spawn algorithm enum.
/// </summary>
public enum EnvironmentSpawnType
{
    Spot,
    Cluster
}
