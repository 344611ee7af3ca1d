/// <summary>
/// Cooking ingredient kinds with explicit integers; None is zero and the default.
/// </summary>
public enum IngredientType : int
{
    None = 0,
    Plant = 1,
    Fish = 2,
    Meat = 3
}
