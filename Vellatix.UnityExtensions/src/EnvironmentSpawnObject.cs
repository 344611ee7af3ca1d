using System;

namespace Vellatix.UnityExtensions
{
    /// <summary>
    /// One object that can spawn in a biome.
    /// </summary>
    [Serializable]
    public struct EnvironmentSpawnObject
    {
        public ObjectID objectId;
    }
}
