/*
 * Downloads one asset bundle as a coroutine and reports its progress, completion and error to
 * anything that polls the loader. Load chooses a cached or a plain WWW request, waits for it, then
 * takes the bundle or records an error. Its finally block disposes the request, marks the loader
 * done and raises the callback, so completion is reported the same way after success, a WWW error
 * or an exception.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// Loads a bundle with WWW, through Unity's bundle cache (keyed by the manifest hash) when
    /// useCache is set.
    /// </summary>
    public class WWWBundleLoader : BundleLoader
    {
        protected bool done;
        protected string error;
        protected bool useCache;
        protected WWW www;

        public WWWBundleLoader(BundleManager manager, string root, BundleDescription description, bool useCache)
            : base(manager, root, description)
        {
            this.useCache = useCache;
        }

        public override float Progress
        {
            get
            {
                if (done)
                {
                    return 1.0f;
                }
                // Before Load starts, www is null and progress reads 0. Once done is set, progress
                // reads 1, because www has been disposed by then.
                return www != null ? www.progress : 0f;
            }
        }

        public override bool IsDone
        {
            get { return done; }
        }

        public override string Error
        {
            get { return error; }
        }

        public override IEnumerator Load()
        {
            try
            {
                done = false;
                if (useCache)
                {
                    // description.Hash must parse as a Hash128; it names the cached version of the
                    // bundle.
                    www = WWW.LoadFromCacheOrDownload(Url, Hash128.Parse(description.Hash), 0);
                }
                else
                {
                    www = new WWW(Url);
                }
                yield return www;

                if (!string.IsNullOrEmpty(www.error))
                {
                    error = www.error;
                    Debug.LogErrorFormat("AssetBundle({0}) URL:{1} Load Error:{2}", description.Name, Url, error);
                    yield break;
                }
                bundle = www.assetBundle;
                // A request with no error can still give no bundle. In that case error gets a
                // message, so callers never see success alongside a null bundle.
                error = bundle == null ? string.Format("AssetBundle({0}) Load error.", description.Name) : null;
            }
            finally
            {
                if (www != null)
                {
                    www.Dispose();
                    www = null;
                }
                done = true;
                RaiseOnCallback();
            }
        }
    }
}
