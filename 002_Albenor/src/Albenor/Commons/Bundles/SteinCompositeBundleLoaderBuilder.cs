/*
 * Chooses the base path for an asset bundle and wraps it in a WWWBundleLoader. A bundle already in
 * the cache is loaded from the root path with caching on. Otherwise the path is the storable
 * directory if the bundle is found there, then the read-only directory, and the root path if
 * neither holds it. The cache flag passed on is useCache, except that ui, images and uires bundles
 * always get true.
 */
using System;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    public class SteinCompositeBundleLoaderBuilder : BundleLoaderBuilder
    {
        private bool useCache;
        /// <summary>
        /// Without an argument the builder passes false as the cache flag for bundles outside the
        /// ui, images and uires groups.
        /// </summary>
        public SteinCompositeBundleLoaderBuilder() : this(false)
        {
        }

        public SteinCompositeBundleLoaderBuilder(bool useCache)
        {
            this.useCache = useCache;
        }

        public BundleLoader CreateBundleLoader(BundleManager manager, string root, BundleDescription description)
        {
            string path = root;
            if(BundleFileUtil.ExistsInCache(description))
            {
                path = root;
                return new WWWBundleLoader(manager, path, description, true);
            } else if (BundleFileUtil.ExistsInStorableDirectory(description))
            {
                path = "file:///" + BundleFileUtil.GetStorableDirectory();
            } else if (BundleFileUtil.ExistsInReadOnlyDirectory(description))
            {
                if (RuntimePlatform.Android.Equals(Application.platform))
                {
                    path = BundleFileUtil.GetReadOnlyDirectory();
                }
                else
                {
                    path = "file:///" + BundleFileUtil.GetReadOnlyDirectory();
                }
            }

            if (!useCache)
            {
                // These name patterns force caching on even when the builder was made with
                // useCache false.
                if (description.Name.StartsWith("ui/") || description.Name.StartsWith("images/") || description.Name.IndexOf("/uires/") >= 0)
                {                
                   return new WWWBundleLoader(manager, path, description, true);
                }
            }
           return new WWWBundleLoader(manager, path, description, useCache);
        }
        
    }
}
