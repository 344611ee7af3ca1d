/*
 * Serializable holder for a list of ModFile entries, each pairing a path with a guid.
 */
using System.Collections.Generic;
using System;

namespace CalriLio
{
    [System.Serializable]
    public class AssetBundleManifest
    {
        public List<ModFile> assets;
    }
}
