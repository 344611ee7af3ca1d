/*
 * Serializable data types describing a mod: its identity, behaviour switches, which sides it must
 * exist on, the files it ships and the other mods it depends on, each dependency marked required
 * or not.
 */
using System;
using System.Collections.Generic;

namespace CalriLio
{
    [System.Serializable]
    public struct ModMetadata
    {
        [System.Flags]
        public enum ModExistsOn
        {
            None = 0,
            Client = 1 << 0,
            Server = 1 << 1,
            /// <summary>
            /// Client is 1 and Server is 2, so ClientAndServer is 3 and has both bits set.
            /// </summary>
            ClientAndServer = Client | Server,
        }

        [System.Serializable]
        public struct Dependency
        {
            public string modName;
            public bool required;
        }

        public string guid;
        public string name;
        public bool skipSafetyChecks;
        public bool disableScripts;
        public bool accessesExtraAssemblies;
        public bool disableHarmonyPatching;
        public ModExistsOn requiredOn;
        public List<ModFile> files;
        public List<Dependency> dependencies;
    }

    [System.Serializable]
    public struct ModFile
    {
        public string path;
        public string guid;
    }
}
