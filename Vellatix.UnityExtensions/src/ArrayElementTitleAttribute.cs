using System;

namespace Vellatix.UnityExtensions
{
    /// <summary>
    /// Titles each element of a serialized list by the named field of the element.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ArrayElementTitleAttribute : Attribute
    {
        public readonly string varName;

        public ArrayElementTitleAttribute(string elementTitleVar)
        {
            varName = elementTitleVar;
        }
    }
}
