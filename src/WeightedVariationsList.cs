/*
 * Serializable wrapper holding a list of ValueWithWeight<int> entries.
 */
using System;
using System.Collections.Generic;

[Serializable]
public struct WeightedVariationsList
{
    public List<ValueWithWeight<int>> value;
}
