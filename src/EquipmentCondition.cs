[System.Serializable]
public struct EquipmentCondition
{
    /// <summary>
    /// Condition identifier, paired with a float multiplier and an integer value.
    /// </summary>
    public ConditionID id;
    public float valueMultiplier;
    public int value;
}
