using System;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    public class SteinFileCompositeBundleLoaderBuilder : BundleLoaderBuilder
    {

        public SteinFileCompositeBundleLoaderBuilder()
        {
        }

        public BundleLoader CreateBundleLoader(BundleManager manager, string root, BundleDescription description)
        {
            string path = root.Replace("file:////", "file:///");
            if (BundleFileUtil.ExistsInCache(description))
            {
                return new UnityWebRequestBundleLoader(manager, path, description, true);
            }
            else
            {
                if (description.Name.StartsWith("ui/") || description.Name.StartsWith("images/") || description.Name.IndexOf("/uires/") >= 0)
                {
                        if (BundleFileUtil.ExistsInStorableDirectory(description))
                        {
                            path = "file:///" + BundleFileUtil.GetStorableDirectory();
                        }
                        else if (BundleFileUtil.ExistsInReadOnlyDirectory(description))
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

                        // Any path that starts with "jar:" is handed to WWWBundleLoader instead of
                        // UnityWebRequestBundleLoader.
                        if (path.StartsWith("jar:"))
                        {
                            return new WWWBundleLoader(manager, path, description, true);
                        }
                        else
                        {
                            path = path.Replace("file:////", "file:///");
                            return new UnityWebRequestBundleLoader(manager, path, description, true);
                        }
                }

                
                // Here FileAsyncBundleLoader gets a bare directory, not a URL, because it reads
                // the file from disk.
                if (BundleFileUtil.ExistsInStorableDirectory(description))
                {
                    path = BundleFileUtil.GetStorableDirectory();
                    return new FileAsyncBundleLoader(manager, path, description);
                }
                else if (BundleFileUtil.ExistsInReadOnlyDirectory(description))
                {
                    path = BundleFileUtil.GetReadOnlyDirectory();
                    return new FileAsyncBundleLoader(manager, path, description);
                }
                // Reached when the bundle is neither cached nor stored locally, so the root path
                // is used with caching on.
                return new UnityWebRequestBundleLoader(manager, path, description, true);
            }
        }

    }
}
