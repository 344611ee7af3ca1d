namespace Vellatix.ECS.Components
{
    /// <summary>A condition with its duration, value and value multiplier.</summary>
    public struct ConditionData
    {
        public ConditionID conditionID;
        public float duration;
        public int value;
        public float valueMultiplier;
    }
}
