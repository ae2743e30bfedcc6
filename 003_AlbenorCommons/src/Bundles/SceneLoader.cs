/*
 * Loads a scene packed in an asset bundle: it asks the manager for the bundle, then loads the
 * scene by its bare name, either replacing the current scene or additively. Load is a coroutine
 * the caller must run. When the bundle has to be fetched, progress gives 80% to the bundle stage
 * and 20% to the scene stage. The finally block always marks the result done, fires callbacks, and
 * disposes the bundle handle obtained from the manager.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Albenor.Commons.Bundles
{

    public class SceneLoader : AsyncResult<bool>, Loader
    {

        private BundleManager manager;
        private BundleDescription description;
        private string sceneName;
        private bool additive;

        private IAsyncResult<Bundle> asyncResult;
        private AsyncOperation op;
        private bool bundleLoaded;

        public SceneLoader(BundleManager manager, BundleDescription description, string sceneName, bool additive = false)
        {
            this.manager = manager;
            this.description = description;
            this.additive = additive;
            //去掉 .unity3d/.u3d/.stream后缀
            this.sceneName = Regex.Replace(sceneName, "\\.[a-zA-z0-9_-]+$", "");
        }

        public override float Progress
        {
            get
            {
                if (IsDone)
                {
                    return 1f;
                }
                float progress = 0.0F;
                // When the bundle was already loaded at the start, the scene stage reports its own
                // full 0–1 range instead. For example, a half-loaded bundle gives 0.4, and a scene
                // at 0.5 after a fresh bundle load gives 0.8 + 0.1 = 0.9.
                if (asyncResult != null && !bundleLoaded)
                {
                    progress = asyncResult.Progress * 0.8F;
                }
                if (op != null)
                {
                    if (!bundleLoaded)
                    {
                        progress = 0.8F + op.progress * 0.2F;
                    }
                    else
                    {
                        progress = op.progress;
                    }
                }
                return progress;
            }
        }

        /// <summary>
        /// Scenes are loaded by name, so any folder path is cut at the last '/': "levels/forest"
        /// becomes "forest".
        /// </summary>
        protected string GetLevelName()
        {
            var name = sceneName;
            if (name.LastIndexOf("/") >= 0)
            {
                name = name.Substring(name.LastIndexOf("/") + 1);
            }
            return name;
        }

        public virtual IEnumerator Load()
        {
            Bundle bundle = null;
            try
            {
                asyncResult = manager.Load(description, true);
                // Recorded once, before waiting, so it means the bundle was ready immediately, not
                // that it finished later.
                bundleLoaded = asyncResult.IsDone;
                while (!asyncResult.IsDone)
                {
                    yield return asyncResult;
                }
                bundle = asyncResult.Result;
                // A bundle error ends the load with Result false and that error; the finally block
                // still disposes any bundle that came back.
                if (!string.IsNullOrEmpty(asyncResult.Error))
                {
                    Error = asyncResult.Error;
                    Result = false;
                    yield break;
                }
                if (additive)
                {
                    op = UnityEngine.Application.LoadLevelAdditiveAsync(GetLevelName());
                }
                else
                {
                    op = UnityEngine.Application.LoadLevelAsync(GetLevelName());
                }

                while (op.isDone == false)
                {
                    yield return null;
                }
                // The operation is cleared once it finishes.
                op = null;
                Result = true;
            }
            finally
            {
                IsDone = true;
                RaiseOnCallback();
                asyncResult = null;
                // The bundle handle is disposed only after the callbacks have run.
                if (bundle != null)
                {
                    bundle.Dispose();
                    bundle = null;
                }
            }
        }
    }
}
