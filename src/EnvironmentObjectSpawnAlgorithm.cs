/// <summary>
/// Two ways to place spawned environment objects: at a single spot or in a cluster.
/// </summary>
public enum EnvironmentObjectSpawnAlgorithm
{
    Spot,
    Cluster
}
