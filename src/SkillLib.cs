/*
 * Serializable records pairing a condition with an integer value, and a skill with a list of
 * integers.
 */
using System;
using System.Collections.Generic;

[Serializable]
public struct SimpleConditionData
{
    public ConditionID conditionID;
    public int value;
}

[Serializable]
public struct SkillTalentTreeData
{
    public SkillID skillTreeID;
    public List<int> points;
}
