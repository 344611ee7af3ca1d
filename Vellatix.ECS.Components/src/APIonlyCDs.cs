using VellatixProperties;
using System;
using Unity.Entities;

[Serializable]
[Obsolete]
/// <summary>
/// An API-only, non-network CD that stores serialized property information. It transmits the info from Client->Server in one
/// string. This solution is temporary the final solution must use a NetCode 'Command'.
/// </summary>
public struct DatabaseSerializedCD : IComponentData
{
    /// <summary>
    /// One lookup carries all of the object's properties.
    /// </summary>
    public PropertyLookup ObjectPropertyLookup;
}

/// <summary>
/// Shares its field layout with DatabaseSerializedCD but is a separate type, so entity queries can
/// tell removed objects apart from live serialized ones.
/// </summary>
[Serializable]
[Obsolete]
/// <summary>
/// An API-only, non-network CD that stores serialized property information. It transmits the info from Client->Server in one
/// string. This solution is temporary the final solution must use a NetCode 'Command'.
/// </summary>
public struct RemovedObjectsSerializedCD : IComponentData
{
    public PropertyLookup ObjectPropertyLookup;
}
