using System.IO;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Where bundle files live: the read-only folder shipped with the application
    /// (streamingAssets/bundles/), the writable folder updates are stored in
    /// (persistentDataPath/bundles/), and Unity's bundle cache.
    /// </summary>
    public static class BundleFileUtil
    {
        public const string BUNDLE_FOLDER = "bundles/";

        /// <summary>
        /// Whether bundles may be found in Unity's cache.
        /// </summary>
        public static bool UseCache { get; set; }

        public static string GetReadOnlyDirectory()
        {
            return Application.streamingAssetsPath + "/" + BUNDLE_FOLDER;
        }

        public static string GetStorableDirectory()
        {
            return Application.persistentDataPath + "/" + BUNDLE_FOLDER;
        }

        public static bool ExistsInReadOnlyDirectory(BundleDescription description)
        {
            return Exists(GetReadOnlyDirectory() + description.UniqueFullName);
        }

        public static bool ExistsInStorableDirectory(BundleDescription description)
        {
            return Exists(GetStorableDirectory() + description.UniqueFullName);
        }

        // A bundle is a file, or a folder where bundles are kept unpacked.
        private static bool Exists(string path)
        {
            return File.Exists(path) || Directory.Exists(path);
        }

        public static bool ExistsInCache(BundleDescription description)
        {
            if (!UseCache || string.IsNullOrEmpty(description.Hash))
                return false;
            return Caching.IsVersionCached(description.UniqueFullName, Hash128.Parse(description.Hash));
        }
    }
}
