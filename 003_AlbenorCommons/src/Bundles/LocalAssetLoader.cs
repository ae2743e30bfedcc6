/*
 * Loads an asset asynchronously from Unity's Resources folder and exposes it as an async result.
 * The request starts in the constructor, with the extension stripped from the name. A coroutine on
 * the manager's component polls it each frame, then sets Result, an error when nothing was found,
 * done, and the callbacks, in that order.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    public class LocalAssetLoader<T> : AsyncResult<T> where T : UnityEngine.Object
    {
        private BundleManager manager;
        private Type type;
        private string name;

        private ResourceRequest request;

        public LocalAssetLoader(BundleManager manager, string name)
            : this(manager, name, null)
        {

        }

        public LocalAssetLoader(BundleManager manager, string name, Type type)
        {
            this.manager = manager;
            this.type = type;
            this.name = name;

            // A null type uses the generic load for T; a given type loads that type, and the asset
            // found is then cast to T.
            if (type != null)
            {
                request = UnityEngine.Resources.LoadAsync(RemoveExtension(name), type);
            }
            else
            {
                request = UnityEngine.Resources.LoadAsync<T>(RemoveExtension(name));
            }
            this.manager.StartCoroutine(DoCheckFinished());
        }

        protected string RemoveExtension(string name)
        {
            return Regex.Replace(name, "\\.[a-zA-Z0-9-_]+$", "");
        }

        public override float Progress
        {
            get
            {
                return request.progress;
            }
        }

        protected IEnumerator DoCheckFinished()
        {
            while (!request.isDone)
            {
                yield return null ;
            }
            this.Result = (T)request.asset;
            // A missing asset does not throw: Result stays null and Error names the requested
            // path.
            if (this.Result== null)
            {
                this.Error = string.Format("Not found the Asset[{0}].", this.name);
            }
            IsDone = true;
            RaiseOnCallback();
        }
    }
}
