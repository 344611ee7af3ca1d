/// <summary>
/// Byte-sized choice among three placement modes for unique scenes.
/// </summary>
public enum UniqueScenePlacementType : byte
{
	DistanceFromCoreInBiome,
	AnywhereInBiome,
	ExactPosition,
}
