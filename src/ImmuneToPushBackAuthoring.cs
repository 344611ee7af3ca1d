using UnityEngine;

/// <summary>
/// Marks an object that pushback does not move.
/// </summary>
public class ImmuneToPushBackAuthoring : MonoBehaviour
{
}
