using System.Collections.Generic;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Maps each asset listed in the manifest to its bundle by the asset's own path (lower case,
    /// with or without the leading "Assets/"); other paths get no bundle.
    /// </summary>
    public class AutoMappingPathInfoParser : IPathInfoParser
    {
        private BundleManifest bundleManifest;
        private Dictionary<string, string> bundleNames = new Dictionary<string, string>();

        public BundleManifest BundleManifest
        {
            get { return bundleManifest; }
            set
            {
                bundleManifest = value;
                bundleNames.Clear();
                if (bundleManifest == null)
                    return;
                foreach (BundleDescription description in bundleManifest.GetAll())
                {
                    foreach (string asset in description.Assets)
                    {
                        bundleNames[Key(asset)] = description.Name;
                    }
                }
            }
        }

        private static string Key(string path)
        {
            string key = path.Replace("\\", "/").ToLower();
            return key.StartsWith("assets/") ? key.Substring(7) : key;
        }

        public AssetPathInfo Parse(string path)
        {
            string bundleName;
            if (!bundleNames.TryGetValue(Key(path), out bundleName))
                return new AssetPathInfo(string.Empty, path);
            return new AssetPathInfo(bundleName, path);
        }
    }
}
