/*
 * Loads one asset, as an IEnumerator the caller must run as a coroutine; nothing starts until Load
 * is iterated. It waits on the manager's bundle load, then requests the named asset. If the asset
 * is missing or of the wrong type, it sets Error and calls manager.CheckDependencies. The finally
 * block marks the load done and runs the callbacks on every path.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Loads one asset from a bundle: loads the bundle and its dependencies through the manager,
    /// then the asset, which is added to the manager's asset cache.
    /// </summary>
    public class AssetLoader<T> : AsyncResult<T>, Loader where T : UnityEngine.Object
    {
        private BundleManager manager;
        private BundleDescription description;
        private string assetName;
        private Type type;
        private IAsyncResult<Bundle> bundleResult;
        private AssetBundleRequest request;

        public AssetLoader(BundleManager manager, BundleDescription description, string assetName)
            : this(manager, description, assetName, typeof(T))
        {
        }

        public AssetLoader(BundleManager manager, BundleDescription description, string assetName, Type type)
        {
            this.manager = manager;
            this.description = description;
            this.assetName = assetName;
            this.type = type;
        }

        public override float Progress
        {
            get
            {
                if (IsDone)
                    return 1f;
                if (request != null)
                    return 0.8f + 0.2f * request.progress;
                // The bundle phase fills 0 to 0.8 and the asset request the rest; bundle progress
                // 0.5 gives 0.4, request progress 0.5 gives 0.9.
                return bundleResult != null ? 0.8f * bundleResult.Progress : 0f;
            }
        }

        public IEnumerator Load()
        {
            try
            {
                bundleResult = manager.Load(description, true);
                while (!bundleResult.IsDone)
                    yield return null;
                if (!string.IsNullOrEmpty(bundleResult.Error))
                {
                    Error = bundleResult.Error;
                    // yield break still runs the finally, so the load ends done with Error set.
                    yield break;
                }
                // The bundle keeps the reference this load took, so later loads find it loaded.
                Bundle bundle = bundleResult.Result;
                request = bundle.LoadAssetAsync(assetName, type);
                yield return request;
                // as T yields null both when nothing was found and when the object isn't a T, so
                // both take the error path.
                Result = request.asset as T;
                if (Result == null)
                {
                    Error = string.Format("Not found the Asset[{0}] in the Bundle[{1}].", assetName, description.Name);
                    manager.CheckDependencies(description, assetName);
                }
                else
                {
                    manager.AddAsset(assetName, Result);
                }
            }
            finally
            {
                IsDone = true;
                RaiseOnCallback();
            }
        }
    }
}
