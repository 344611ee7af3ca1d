/// <summary>
/// Twelve skill identifiers; NUM_SKILLS equals their count, twelve.
/// </summary>
public enum SkillID
{
    Mining,
    Running,
    Melee,
    Vitality,
    Crafting,
    Range,
    Gardening,
    Fishing,
    Cooking,
    Magic,
    Summoning,
    Explosives,
    NUM_SKILLS
}
