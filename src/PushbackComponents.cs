using Unity.Entities;

public struct ImmuneToPushBackCD : IComponentData
{
}

/// <summary>
/// Lets an entity be pushed back.
/// </summary>
public struct ReceivedPushbackCD : IComponentData
{
}
