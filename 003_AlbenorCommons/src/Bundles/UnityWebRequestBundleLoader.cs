/*
 * Downloads an asset bundle with UnityWebRequest, optionally through Unity's bundle cache keyed by
 * the manifest hash. Load is a coroutine the caller runs: it sends the request and takes the
 * bundle from the asset-bundle download handler. In its finally block it disposes the request,
 * marks the loader done and fires callbacks, on failure as well as on success.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace Albenor.Commons.Bundles
{

    public class UnityWebRequestBundleLoader : BundleLoader
    {
        protected bool done;
        protected string error;
        /// <summary>
        /// When true, the request is tied to the description's hash so Unity can reuse a cached
        /// copy of that version.
        /// </summary>
        protected bool useCache;

        public UnityWebRequestBundleLoader(BundleManager manager, string root, BundleDescription description, bool useCache)
            : base(manager, root, description)
        {
            this.useCache = useCache;
        }

        protected UnityWebRequest www;

        public override float Progress
        {
            get
            {
                if (done)
                {
                    return 1.0f;
                }
                if (www != null)
                {
                    return www.downloadProgress;
                }
                // Reads 0 before Load has created the request.
                return 0;
            }
        }

        public override bool IsDone
        {
            get
            {
                return done;
            }
        }

        public override string Error
        {
            get
            {
                return error;
            }
        }


        /// <summary>
        /// Releases any request still held before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (www != null)
            {
                www.Dispose();
                www = null;
            }
            base.Dispose(true);
        }

        public override IEnumerator Load()
        {
            try
            {
                done = false;

                if (useCache)
                {
                    // The hash string from the manifest is parsed into a Hash128, and a crc of 0
                    // skips the checksum check.
                    www = UnityWebRequest.GetAssetBundle(Url, Hash128.Parse(description.Hash), 0);
                }
                else
                {
                    www = UnityWebRequest.GetAssetBundle(Url);
                }
                yield return www.Send();

                // On a network or HTTP error the bundle stays unset and the error is logged with
                // the URL; the finally block still completes the loader.
                if (!string.IsNullOrEmpty(www.error))
                {
                    error = www.error;
                    Debug.LogErrorFormat("AssetBundle({0}) URL:{1} Load Error:{2}", description.Name, Url, error);
                    yield break;
                }
                // The cast holds because GetAssetBundle creates a DownloadHandlerAssetBundle.
                var handler = (DownloadHandlerAssetBundle)www.downloadHandler;
                bundle = handler.assetBundle;
                error = null;
            }
            finally
            {
                // The request is disposed once loading ends; the bundle taken from its handler is
                // kept.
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
