/// <summary>
/// Six sound categories whose values follow declaration order, so NONE equals 3, not the last
/// value.
/// </summary>
public enum SfxType { UI, MUSIC, EFFECTS, NONE,AMBIENT ,INSTRUMENTS };
