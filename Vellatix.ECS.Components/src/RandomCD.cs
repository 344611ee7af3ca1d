using Unity.Entities;
using Unity.NetCode;

/// <summary>Per-entity random generator; its state is replicated.</summary>
public struct RandomCD : IComponentData
{
    [GhostField] public Unity.Mathematics.Random Value;
}
