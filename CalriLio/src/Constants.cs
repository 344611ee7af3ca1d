/*
 * Defines a string constant that names the mod manifest file, ModManifest.json.
 */
namespace CalriLio
{
    public static class Constants
    {
        public const string MOD_MANIFEST_FILE = "ModManifest.json";
    }
}
