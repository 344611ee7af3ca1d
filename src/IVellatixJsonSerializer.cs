/*
 * JSON serializer contract, identified by a runtime type index and a serialized type hash;
 * RequireImplementors tells Unity's code stripping to keep the implementing types.
 */
using UnityEngine.Scripting;

[RequireImplementors]
public interface IVellatixJsonSerializer {
    int RuntimeTypeIndex { get; }
    ulong SerializedTypeHash { get; }

    string SerializeToJson(object data);
    object DeserializeFromJson(string json);
}
