/*
 * Base for loading a single asset bundle: one object serves as the asynchronous result, as an
 * enumerator a coroutine can wait on, and as the Bundle callers load assets from. Each loader
 * registers itself with its BundleManager on construction and is reference-counted. The manager
 * retains it once per request, and when Release brings the count to zero it unregisters, unloads
 * the AssetBundle and releases the dependency loaders it was bound to. The base Load yields
 * nothing, so fetching belongs to a subclass, which reports through the virtual Progress, Error
 * and IsDone. Handlers added before completion run only when RaiseOnCallback is called.
 */
namespace Albenor.Commons.Bundles
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public abstract class BundleLoader : IAsyncResult<Bundle>, Bundle, IEnumerator, Loader, IDisposable
    {
        private Action<IAsyncResult<Bundle>> callback;
        protected string root;
        protected BundleDescription description;
        protected UnityEngine.AssetBundle bundle;
        /// <summary>
        /// Reference count; starts at zero, raised by Retain for each manager Load call and lowered
        /// by Release.
        /// </summary>
        protected int count;
        protected bool disposed;
        /// <summary>
        /// Set once Bind has attached dependency loaders, so the manager does not resolve them
        /// again on later requests.
        /// </summary>
        protected bool bind;
        protected List<BundleLoader> dependencies = new List<BundleLoader>();
        /// <summary>
        /// Passed to AssetBundle.Unload on disposal; true also unloads assets already loaded from
        /// the bundle.
        /// </summary>
        protected bool forceUnload;
        protected BundleManager manager;
        private float progress;
        private string error;
        private bool isDone;

        /// <summary>
        /// Throws for a null description or an empty root. Registration uses Dictionary.Add keyed
        /// by name, so a second loader for a name already registered throws ArgumentException.
        /// </summary>
        public BundleLoader(BundleManager manager, string root, BundleDescription description)
        {
            if ((description == null) || string.IsNullOrEmpty(root))
            {
                throw new ArgumentNullException("description or root is null!");
            }
            this.root = root;
            this.description = description;
            this.manager = manager;
            this.manager.Add(this);
        }

        /// <summary>
        /// Drops only one reference: a loader retained twice stays loaded after one Dispose, and
        /// one never retained (count 0) is not disposed at all.
        /// </summary>
        public void Dispose()
        {
            this.Release();
        }

        public bool IsBind =>
            this.bind;

        /// <summary>
        /// Appends rather than replaces; the loaders given are the ones the manager retained on
        /// this loader's behalf, and Dispose(bool) releases each of them once.
        /// </summary>
        public void Bind(List<BundleLoader> dependencies)
        {
            this.dependencies.AddRange(dependencies);
            this.bind = true;
        }

        public virtual string Name =>
            this.description.Name;

        public virtual bool ForceUnload
        {
            set => 
                this.forceUnload = value;
        }

        public virtual List<BundleLoader> Dependencies =>
            this.dependencies;

        public virtual float Progress =>
            this.progress;

        public virtual string Error =>
            this.error;

        public virtual bool IsDone =>
            this.isDone;

        /// <summary>
        /// Root is joined directly to the file name, so any separator must already end the root.
        /// </summary>
        protected virtual string Url =>
            (this.root + this.description.UniqueFullName);

        public Bundle Result =>
            this;

        public object Current =>
            this.bundle;

        /// <summary>
        /// Keeps a coroutine yielding on this loader until IsDone is true; Reset does nothing.
        /// </summary>
        public bool MoveNext() => 
            !this.IsDone;

        public void Reset()
        {
        }

        /// <summary>
        /// True only for a finished load that reported an error; a loader still running, or one
        /// that succeeded, is not queued again.
        /// </summary>
        public virtual bool NeedReload
        {
            get
            {
                if (!this.IsDone)
                {
                    return false;
                }
                return !string.IsNullOrEmpty(this.Error);
            }
        }

        /// <summary>
        /// Takes the invocation list and clears the field before calling, so each handler runs once
        /// even if one of them registers again. A throwing handler is logged with its stack trace
        /// and the rest still run.
        /// </summary>
        protected void RaiseOnCallback()
        {
            if (this.callback != null)
            {
                Delegate[] invocationList = this.callback.GetInvocationList();
                this.callback = null;
                foreach (Action<IAsyncResult<Bundle>> action in invocationList)
                {
                    try
                    {
                        action(this);
                    }
                    catch (Exception exception)
                    {
                        Debug.LogFormat("BundleLoader回调异常 Error:{0}", new object[] { exception.StackTrace });
                    }
                }
            }
        }

        /// <summary>
        /// Null is ignored. Before completion, handlers are combined and wait for RaiseOnCallback;
        /// after completion the handler runs at once, with the same exception logging.
        /// </summary>
        public virtual void OnCallback(Action<IAsyncResult<Bundle>> callback)
        {
            if (callback != null)
            {
                if (!this.IsDone)
                {
                    this.callback = (Action<IAsyncResult<Bundle>>) Delegate.Combine(this.callback, callback);
                }
                else
                {
                    try
                    {
                        callback(this);
                    }
                    catch (Exception exception)
                    {
                        Debug.LogFormat("BundleLoader回调异常 Error:{0}", new object[] { exception.StackTrace });
                    }
                }
            }
        }

        /// <summary>
        /// Unregisters from the manager before unloading, so a later Load for this name creates a
        /// fresh loader. Each dependency is released once, which can cascade: a dependency whose
        /// count reaches zero disposes in turn.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.disposed = true;
            this.manager.Remove(this);
            if (this.bundle != null)
            {
                this.bundle.Unload(this.forceUnload);
                this.bundle = null;
            }
            foreach (BundleLoader loader in this.dependencies)
            {
                loader.Release();
            }
            this.dependencies.Clear();
        }

        internal void Retain()
        {
            this.count++;
        }

        internal void Release()
        {
            if (this.count > 0)
            {
                this.count--;
                if (this.count == 0)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Guards every asset load: throws ObjectDisposedException when no reference is held or the
        /// loader has been disposed.
        /// </summary>
        internal void Check()
        {
            if ((this.count <= 0) || this.disposed)
            {
                Debug.LogFormat("Bundle[{0}]已经销毁.", new object[] { this.description.Name });
                throw new ObjectDisposedException(this.description.Name);
            }
        }

        /// <summary>
        /// Drops everything up to the first slash: 'ui/panel/a.prefab' becomes 'panel/a.prefab'; a
        /// name without a slash is returned unchanged.
        /// </summary>
        protected string GetShortName(string name)
        {
            int num = name.IndexOf("/");
            if (num < 0)
            {
                return name;
            }
            return name.Substring(num + 1, name.Length - (num + 1));
        }

        /// <summary>
        /// Names starting with 'Assets' in any letter case, or without a slash, pass through;
        /// others get an 'Assets/' prefix, so 'ui/a.prefab' becomes 'Assets/ui/a.prefab'.
        /// </summary>
        protected virtual string GetFullName(string name)
        {
            if (name.StartsWith("Assets", StringComparison.OrdinalIgnoreCase) || (name.IndexOf("/") < 0))
            {
                return name;
            }
            return $"Assets/{name}";
        }

        /// <summary>
        /// Only acts in the editor and only on GameObjects. It reaches every renderer in the
        /// hierarchy, inactive ones included. Each shared material's shader is replaced by whatever
        /// Shader.Find returns for the same name. Since shared materials are edited, every user of
        /// those materials sees the change.
        /// </summary>
        protected T ResetShader<T>(T go) where T: UnityEngine.Object
        {
            if (Application.isEditor)
            {
                if (go == null)
                {
                    return go;
                }
                if (!(go is GameObject))
                {
                    return go;
                }
                Renderer[] componentsInChildren = (go as GameObject).GetComponentsInChildren<Renderer>(true);
                foreach (Renderer renderer in componentsInChildren)
                {
                    foreach (Material material in renderer.sharedMaterials)
                    {
                        if ((material != null) && (material.shader != null))
                        {
                            material.shader = Shader.Find(material.shader.name);
                        }
                    }
                }
            }
            return go;
        }

        /// <summary>
        /// Tries the short name when the bundle contains it, otherwise the full project path, and
        /// passes the result through ResetShader.
        /// </summary>
        public T LoadAsset<T>(string name) where T: UnityEngine.Object
        {
            this.Check();
            string shortName = this.GetShortName(name);
            if (this.bundle.Contains(shortName))
            {
                return this.ResetShader<T>(this.bundle.LoadAsset<T>(shortName));
            }
            return this.ResetShader<T>(this.bundle.LoadAsset<T>(this.GetFullName(name)));
        }

        public UnityEngine.Object LoadAsset(string name, Type type)
        {
            this.Check();
            string shortName = this.GetShortName(name);
            if (this.bundle.Contains(shortName))
            {
                return this.ResetShader<UnityEngine.Object>(this.bundle.LoadAsset(shortName, type));
            }
            return this.ResetShader<UnityEngine.Object>(this.bundle.LoadAsset(this.GetFullName(name), type));
        }

        /// <summary>
        /// No name mapping and no shader reset for the bulk loads.
        /// </summary>
        public T[] LoadAllAssets<T>() where T: UnityEngine.Object
        {
            this.Check();
            return this.bundle.LoadAllAssets<T>();
        }

        public UnityEngine.Object[] LoadAllAssets(Type type)
        {
            this.Check();
            return this.bundle.LoadAllAssets(type);
        }

        /// <summary>
        /// Same name lookup as LoadAsset, but the request is returned as is, so ResetShader is
        /// never applied to assets loaded this way.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T: UnityEngine.Object
        {
            this.Check();
            string shortName = this.GetShortName(name);
            if (this.bundle.Contains(shortName))
            {
                return this.bundle.LoadAssetAsync<T>(shortName);
            }
            return this.bundle.LoadAssetAsync<T>(this.GetFullName(name));
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            this.Check();
            string shortName = this.GetShortName(name);
            if (this.bundle.Contains(shortName))
            {
                return this.bundle.LoadAssetAsync(shortName, type);
            }
            return this.bundle.LoadAssetAsync(this.GetFullName(name), type);
        }

        public AssetBundleRequest LoadAllAssetsAsync<T>() where T: UnityEngine.Object
        {
            this.Check();
            return this.bundle.LoadAllAssetsAsync<T>();
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            this.Check();
            return this.bundle.LoadAllAssetsAsync(type);
        }

        /// <summary>
        /// Coroutine started by BundleManager.DoRun; the base version finishes immediately.
        /// </summary>
        public virtual IEnumerator Load()
        {
            yield break;
        }
    }
}
