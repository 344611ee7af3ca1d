/*
 * Serializable settings for an environment event: its type, allowed biomes, minimum distance from
 * the core, a cap on nearby objects and the tile requirements.
 */
using System.Collections.Generic;

[System.Serializable]
public struct EnvironmentEventParams
{
    public EnvironmentEventType eventType;
    public List<Biome> biomes;
    public float minDistanceFromCore;
    public int maxAmountOfNearbyObjects;
    public int minTotalTilesFulfillingRequirements;
    public List<EnvironmentEventTilesRequirement> tileRequirements;
}
