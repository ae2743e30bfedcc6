/*
 * Loads an asset bundle from a local file asynchronously and reports progress while it does so.
 * The Load coroutine must be driven by the caller. Its finally block marks the loader done and
 * fires callbacks on both success and failure, and Error is set only when Unity returns no bundle.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    public class FileAsyncBundleLoader : BundleLoader
    {
        protected bool done;
        protected string error;
        protected float _startTime;
        protected float _progress;

        protected AssetBundleCreateRequest request;
        public FileAsyncBundleLoader(BundleManager manager, string root, BundleDescription description)
            : base(manager, root, description)
        {
            // An empty root is rejected with the same ArgumentNullException as a null manager or
            // description.
            if (manager == null || description == null || string.IsNullOrEmpty(root))
            {
                throw new ArgumentNullException("manager or description is null!");
            }
            _startTime = UnityEngine.Time.time;
        }

        public override float Progress
        {
            get
            {
                if (done)
                {
                    return 1.0f;
                }
                if (_progress < 1.0F)
                {
                    // The time-based part rises from 0 toward 0.2 as time passes; for example, 1 s
                    // after construction it is 0.2 × atan(1) × 2 / π = 0.1. The remaining 0.8
                    // follows the file request's own progress.
                    _progress = 0.2f * Mathf.Atan(UnityEngine.Time.time - _startTime) * 2 / Mathf.PI;
                }
                if (request != null)
                {
                    return _progress + 0.8f * request.progress;
                }
                return _progress;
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

        public override IEnumerator Load()
        {
            try
            {
                done = false;
                request = AssetBundle.LoadFromFileAsync(Url);

                yield return request;

                bundle = request.assetBundle;
                error = null;
                // A null bundle from Unity is the only failure signal; a successful load clears
                // any earlier error.
                if (bundle == null)
                {
                    error = string.Format("AssetBundle({0}) Load error.", description.Name);
                    yield break;
                }
            }
            finally
            {
                done = true;
                RaiseOnCallback();
            }
        }
    }
}
