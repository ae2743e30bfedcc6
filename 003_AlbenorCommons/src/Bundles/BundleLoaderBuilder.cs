namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Picks the loader for a bundle: where it is read from and how.
    /// </summary>
    public interface BundleLoaderBuilder
    {
        BundleLoader CreateBundleLoader(BundleManager manager, string root, BundleDescription description);
    }
}
