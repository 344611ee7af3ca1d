using System;

/// <summary>
/// A value and the weight with which it is picked.
/// </summary>
[Serializable]
public struct ValueWithWeight<T>
{
    public T value;
    public float weight;

    public ValueWithWeight(T value, float weight)
    {
        this.value = value;
        this.weight = weight;
    }
}
