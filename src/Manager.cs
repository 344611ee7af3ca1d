/// <summary>
/// The game's shared services.
/// </summary>
public static class Manager
{
    /// <summary>
    /// Links entities to the MonoBehaviours that show them.
    /// </summary>
    public static readonly EntityMonoMemory memory = new EntityMonoMemory();
}
