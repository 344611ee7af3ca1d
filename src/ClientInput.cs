using Unity.Entities;

/// <summary>
/// The input a player's client sends for its character.
/// </summary>
public struct ClientInput : IComponentData
{
}
