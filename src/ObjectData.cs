/// <summary>
/// Names an object that an override applies to.
/// </summary>
[System.Serializable]
public struct ObjectData
{
}
