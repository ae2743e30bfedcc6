/*
 * Creates a new WWWBundleLoader for each description and passes every one the cache flag fixed at
 * construction. The parameterless constructor turns caching off, so each bundle is then fetched
 * with a plain WWW request.
 */
namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Loads every bundle from the root with WWW.
    /// </summary>
    public class WWWBundleLoaderBuilder : BundleLoaderBuilder
    {
        private bool useCache;

        public WWWBundleLoaderBuilder() : this(false)
        {
        }

        public WWWBundleLoaderBuilder(bool useCache)
        {
            this.useCache = useCache;
        }

        public BundleLoader CreateBundleLoader(BundleManager manager, string root, BundleDescription description)
        {
            return new WWWBundleLoader(manager, root, description, useCache);
        }
    }
}
