namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Maps an asset path to the bundle that holds it and the asset's name there.
    /// </summary>
    public interface IPathInfoParser
    {
        BundleManifest BundleManifest { get; set; }

        AssetPathInfo Parse(string path);
    }
}
