/*
 * Class-only attribute that takes a category string and stores it privately.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public class ScriptableDataBlockCategoryAttribute : Attribute
{
    string category;

    public ScriptableDataBlockCategoryAttribute(string category)
    {
        this.category = category;
    }
}
