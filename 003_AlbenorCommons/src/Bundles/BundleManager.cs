/*
 * Unity component that owns the loaders of all bundles by name, schedules their loading and keeps
 * a weak cache of loaded assets. A Load request creates or reuses a loader, retains it, queues it
 * in pending and resolves its transitive dependencies through the description. Update then starts
 * queued loaders as coroutines, at most MaxTaskCount at a time, and every 60 seconds drops cache
 * entries whose objects were collected. Root and Builder must be set before the first Load,
 * because new loaders come from the builder with that root. Dispose and Unload release one
 * reference per loader rather than destroying loaders outright.
 */
namespace Albenor.Commons.Bundles
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class BundleManager : MonoBehaviour, IDisposable
    {
        /// <summary>
        /// Time of the next cache sweep; it starts at zero, so the first Update sweeps.
        /// </summary>
        protected float nextTime;
        protected BundleManifest manifest;
        protected BundleLoaderBuilder builder;
        protected string root;
        protected List<BundleLoader> pending = new List<BundleLoader>();
        protected List<BundleLoader> running = new List<BundleLoader>();
        protected int maxTaskCount = 10;
        /// <summary>
        /// Asset cache keyed by caller-chosen strings; entries are weak references, so the cache
        /// never keeps an asset alive.
        /// </summary>
        protected Dictionary<string, WeakReference> _cache = new Dictionary<string, WeakReference>();
        /// <summary>
        /// Every live loader by bundle name; loaders add themselves in their constructor and remove
        /// themselves on disposal.
        /// </summary>
        protected Dictionary<string, BundleLoader> bundles = new Dictionary<string, BundleLoader>();

        /// <summary>
        /// Dead keys are collected first and removed afterwards, because a dictionary cannot change
        /// while it is being enumerated.
        /// </summary>
        private void DoRemove()
        {
            this.nextTime = Time.time + 60f;
            List<string> list = new List<string>();
            foreach (KeyValuePair<string, WeakReference> pair in this._cache)
            {
                if ((pair.Value == null) || (pair.Value.Target == null))
                {
                    list.Add(pair.Key);
                }
            }
            foreach (string str in list)
            {
                this._cache.Remove(str);
            }
        }

        /// <summary>
        /// Finished loaders leave running first, then pending is drained in order. With the limit
        /// at 10, nine running and three pending, one is started and two wait for a later frame.
        /// </summary>
        protected virtual void DoRun()
        {
            this.running.RemoveAll(loader => loader.IsDone);
            while ((this.pending.Count > 0) && (this.running.Count < this.maxTaskCount))
            {
                BundleLoader item = this.pending[0];
                base.StartCoroutine(item.Load());
                this.pending.RemoveAt(0);
                this.running.Add(item);
            }
        }

        /// <summary>
        /// Keys are copied first because a loader whose count reaches zero removes itself from
        /// bundles during the loop. Each loader loses one reference, so one retained several times
        /// stays registered.
        /// </summary>
        public virtual void Dispose()
        {
            this._cache.Clear();
            List<string> list = new List<string>();
            list.AddRange(this.bundles.Keys);
            foreach (string str in list)
            {
                BundleLoader loader = null;
                if (this.bundles.TryGetValue(str, out loader))
                {
                    loader.Dispose();
                }
            }
        }

        public BundleManager()
        {
        }

        /// <summary>
        /// Runs only in play mode; DoRun is skipped when nothing is queued or running.
        /// </summary>
        private void Update()
        {
            if (Application.isPlaying)
            {
                if (this.nextTime < Time.time)
                {
                    this.DoRemove();
                }
                if ((this.pending.Count > 0) || (this.running.Count > 0))
                {
                    this.DoRun();
                }
            }
        }

        public int MaxTaskCount
        {
            get => 
                this.maxTaskCount;
            set => 
                this.maxTaskCount = value;
        }

        public BundleManifest Manifest
        {
            get => 
                this.manifest;
            set => 
                this.manifest = value;
        }

        public BundleLoaderBuilder Builder
        {
            get => 
                this.builder;
            set => 
                this.builder = value;
        }

        public string Root
        {
            get => 
                this.root;
            set => 
                this.root = value;
        }

        public void Add(BundleLoader loader)
        {
            this.bundles.Add(loader.Name, loader);
        }

        public void Remove(BundleLoader loader)
        {
            this.bundles.Remove(loader.Name);
        }

        /// <summary>
        /// Returns a loader only after it finished without error; a missing, still loading or
        /// failed bundle gives null.
        /// </summary>
        public virtual Bundle Get(string bundleName)
        {
            BundleLoader loader;
            this.bundles.TryGetValue(bundleName, out loader);
            if (((loader != null) && loader.IsDone) && string.IsNullOrEmpty(loader.Error))
            {
                return loader;
            }
            return null;
        }

        public virtual Bundle Get(BundleDescription description) => 
            this.Get(description.Name);

        public virtual void AddAsset<T>(string key, T asset) where T: UnityEngine.Object
        {
            this._cache[key] = new WeakReference(asset, false);
        }

        /// <summary>
        /// Null when the key is unknown or the object was collected. Reading name serves as a
        /// probe: if it throws, a warning is logged and null is returned.
        /// </summary>
        public virtual T GetAsset<T>(string key) where T: UnityEngine.Object
        {
            WeakReference reference = null;
            if (!this._cache.TryGetValue(key, out reference))
            {
                return null;
            }
            T target = !reference.IsAlive ? null : (reference.Target as T);
            try
            {
                if (target != null)
                {
                    object obj2 = target.name;
                }
                return target;
            }
            catch (Exception)
            {
                Debug.LogWarningFormat("The cache is invalid and the object[{0}] has been destroyed.", new object[] { key });
            }
            return null;
        }

        /// <summary>
        /// Diagnostics only: logs an error for the bundle and for each transitive dependency that
        /// has no loader or whose loader failed, and never throws.
        /// </summary>
        public void CheckDependencies(BundleDescription description, string name)
        {
            List<BundleDescription> list = new List<BundleDescription> {
                description
            };
            list.AddRange(description.GetAllDependencies());
            foreach (BundleDescription description2 in list)
            {
                BundleLoader loader = null;
                this.bundles.TryGetValue(description2.Name, out loader);
                if ((loader == null) || !string.IsNullOrEmpty(loader.Error))
                {
                    Debug.LogErrorFormat("Load Asset[{0}]! Bundle[{1}] Error:{2}", new object[] { name, description2.Name, (loader == null) ? "null" : loader.Error });
                }
            }
        }

        /// <summary>
        /// Every call adds one reference to the requested loader, which a later release must
        /// balance. An existing loader is queued again only if its previous attempt failed. With
        /// cascade off the loader is returned directly; the manager uses that for dependencies so
        /// each is retained once and not expanded again.
        /// </summary>
        public virtual IAsyncResult<Bundle> Load(BundleDescription description, bool cascade = true)
        {
            BundleLoader loader;
            if (!this.bundles.TryGetValue(description.Name, out loader))
            {
                loader = this.builder.CreateBundleLoader(this, this.root, description);
                loader.Retain();
                this.pending.Add(loader);
            }
            else
            {
                loader.Retain();
                if (loader.NeedReload)
                {
                    this.pending.Add(loader);
                }
            }
            if (!cascade)
            {
                return loader;
            }
            // Dependency loaders the caller still has to wait for.
            List<BundleLoader> list = new List<BundleLoader>();
            // A bound loader reuses its stored dependencies: only failed ones are queued again,
            // and no new reference is taken on them.
            if (loader.IsBind)
            {
                foreach (BundleLoader loader2 in loader.Dependencies)
                {
                    if (loader2.NeedReload)
                    {
                        this.pending.Add(loader2);
                        list.Add(loader2);
                    }
                }
            }
            else
            {
                // On the first cascading request, each transitive dependency gets its own
                // non-cascading Load, which retains it once. The loader is then bound to them, so
                // its disposal releases them. For A needing B and B needing C, A is bound to [B,
                // C] and B and C each reach count 1. A second Load of A then raises only A's
                // count.
                List<BundleLoader> dependencies = new List<BundleLoader>();
                foreach (BundleDescription description2 in description.GetAllDependencies())
                {
                    BundleLoader item = (BundleLoader) this.Load(description2, false);
                    dependencies.Add(item);
                    if (!item.IsDone)
                    {
                        list.Add(item);
                    }
                }
                loader.Bind(dependencies);
            }
            // When no dependency is waiting, the loader itself is the result; otherwise
            // FullLoaderResult is built from the loader and the waiting dependency loaders.
            if (list.Count <= 0)
            {
                return loader;
            }
            return new FullLoaderResult(loader, list);
        }

        /// <summary>
        /// Repeats the single Load's steps for each description, retaining every requested loader
        /// once. The waiting dependency loaders from all descriptions go into one list.
        /// MutilLoaderResult receives the requested loaders together with that list.
        /// </summary>
        public virtual IAsyncResult<Bundle[]> Load(bool cascade = true, params BundleDescription[] descriptions)
        {
            List<BundleLoader> list = new List<BundleLoader>();
            List<BundleLoader> list2 = new List<BundleLoader>();
            foreach (BundleDescription description in descriptions)
            {
                BundleLoader loader;
                if (!this.bundles.TryGetValue(description.Name, out loader))
                {
                    loader = this.builder.CreateBundleLoader(this, this.root, description);
                    loader.Retain();
                    this.pending.Add(loader);
                }
                else
                {
                    loader.Retain();
                    if (loader.NeedReload)
                    {
                        this.pending.Add(loader);
                    }
                }
                list.Add(loader);
                if (cascade)
                {
                    List<BundleLoader> list3 = new List<BundleLoader>();
                    if (loader.IsBind)
                    {
                        foreach (BundleLoader loader2 in loader.Dependencies)
                        {
                            if (loader2.NeedReload)
                            {
                                this.pending.Add(loader2);
                                list3.Add(loader2);
                            }
                        }
                    }
                    else
                    {
                        List<BundleLoader> list4 = new List<BundleLoader>();
                        foreach (BundleDescription description2 in description.GetAllDependencies())
                        {
                            BundleLoader item = (BundleLoader) this.Load(description2, false);
                            list4.Add(item);
                            if (!item.IsDone)
                            {
                                list3.Add(item);
                            }
                        }
                        loader.Bind(list4);
                    }
                    list2.AddRange(list3);
                }
            }
            return new MutilLoaderResult(list, list2);
        }

        /// <summary>
        /// Unknown names are skipped; each loader found loses one reference, so a bundle requested
        /// twice stays loaded after one Unload.
        /// </summary>
        public virtual void Unload(params string[] bundleNames)
        {
            foreach (string str in bundleNames)
            {
                BundleLoader loader = null;
                if (this.bundles.TryGetValue(str, out loader) && (loader != null))
                {
                    loader.Dispose();
                }
            }
        }
    }
}
