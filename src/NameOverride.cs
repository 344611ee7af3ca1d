[System.Serializable]
public struct NameOverride
{
    /// <summary>
    /// Object data whose displayed name is replaced by the term below.
    /// </summary>
    public ObjectData objectData;
    public string term;
}
