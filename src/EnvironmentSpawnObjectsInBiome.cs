/*
 * Serializable pairing of one biome with the environment objects that spawn in it; the inspector
 * titles each list element by its objectId.
 */
using System.Collections.Generic;
using Vellatix.UnityExtensions;

[System.Serializable]
public struct EnvironmentSpawnObjectsInBiome
{
    public Biome spawnsInBiome;
    [ArrayElementTitle("objectId")]
    public List<EnvironmentSpawnObject> environmentSpawnObjects;
}
