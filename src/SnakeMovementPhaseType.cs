/// <summary>
/// Enums naming snake movement phases, turn sides, tile placements and targeting choices.
/// </summary>
public enum SnakeMovementPhaseType
{
    /// <summary>
    /// The default zero value is PATROL, not NONE.
    /// </summary>
    NONE          = -1,
    PATROL        = 0,
    COMBAT        = 1,
}

public enum SnakeMovementTurnType
{
    LEFT,
    RIGHT
}

public enum SnakeMovementTilePlacementType
{
    None,
    Slime,
    SeaWater,
    Ground
}

public enum SnakeTargetingType
{
    LastAttacker,
    ClosestPlayer
}
