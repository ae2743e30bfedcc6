/*
 * Loads every asset of a given type from one bundle, as a coroutine on the manager. It waits for
 * the manager's bundle load, then for Unity's LoadAllAssetsAsync, keeps only the objects that are
 * T and publishes them as an array. The finally block marks the result done and runs the callbacks
 * on every path, including an error or an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Loads all assets of a type from one bundle; Load starts the work on the manager.
    /// </summary>
    public class AssetAllLoader<T> : AsyncResult<T[]> where T : UnityEngine.Object
    {
        private BundleManager manager;
        private BundleDescription description;
        private Type type;
        private AssetBundleRequest request;

        public AssetAllLoader(BundleManager manager, BundleDescription description)
            : this(manager, description, typeof(T))
        {
        }

        /// <summary>
        /// type may differ from T; loaded objects that aren't T are dropped by the filter below.
        /// </summary>
        public AssetAllLoader(BundleManager manager, BundleDescription description, Type type)
        {
            this.manager = manager;
            this.description = description;
            this.type = type;
        }

        public override float Progress
        {
            get
            {
                if (IsDone)
                    return 1f;
                // Stays 0 during the bundle phase; once the asset request exists it runs from 0.5
                // to 1, e.g. request.progress 0.4 gives 0.7.
                return request != null ? 0.5f + 0.5f * request.progress : 0f;
            }
        }

        public void Load()
        {
            manager.StartCoroutine(DoLoad());
        }

        private IEnumerator DoLoad()
        {
            try
            {
                IAsyncResult<Bundle> bundleResult = manager.Load(description, true);
                while (!bundleResult.IsDone)
                    yield return null;
                if (!string.IsNullOrEmpty(bundleResult.Error))
                {
                    Error = bundleResult.Error;
                    // yield break still runs the finally, so callers see the load done with Error
                    // set and a null Result.
                    yield break;
                }
                // The bundle keeps the reference this load took, so later loads find it loaded.
                Bundle bundle = bundleResult.Result;
                request = bundle.LoadAllAssetsAsync(type);
                yield return request;
                List<T> list = new List<T>();
                foreach (UnityEngine.Object asset in request.allAssets)
                {
                    if (asset is T)
                        list.Add((T)asset);
                }
                Result = list.ToArray();
            }
            finally
            {
                IsDone = true;
                RaiseOnCallback();
            }
        }
    }
}
