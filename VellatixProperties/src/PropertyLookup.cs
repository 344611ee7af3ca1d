namespace VellatixProperties
{
    /// <summary>An object's serialized properties, held by the API-only serialized CDs.</summary>
    public struct PropertyLookup
    {
    }
}
