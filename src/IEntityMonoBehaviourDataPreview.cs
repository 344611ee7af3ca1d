/// <summary>
/// Implementors refresh their graphics from the ObjectInfo passed in.
/// </summary>
public interface IEntityMonoBehaviourDataPreview
{
    void UpdateGraphicsFromObjectInfo(ObjectInfo objectInfo);
}
