/// <summary>
/// Tutorial steps bracketed by __INVALID at zero and __MAX_VALUE at six.
/// </summary>
public enum TutorialID
{
    __INVALID,
    GatherWood,
    CraftTorch,
    CraftMiningPick,
    CraftWorkbench,
    SmeltOre,
    __MAX_VALUE
}
