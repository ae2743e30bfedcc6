/*
 * Immutable pair naming the bundle that holds an asset and the asset's name inside it, as returned
 * by IPathInfoParser.Parse.
 */
namespace Albenor.Commons.Bundles
{
    public class AssetPathInfo
    {
        public AssetPathInfo(string bundleName, string assetName)
        {
            BundleName = bundleName;
            AssetName = assetName;
        }

        public string BundleName { get; private set; }

        public string AssetName { get; private set; }
    }
}
