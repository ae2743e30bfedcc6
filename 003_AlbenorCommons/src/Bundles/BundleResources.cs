/*
 * Gives one shared resource loader that survives scene changes and turns asset and scene paths
 * into asset-bundle loads through the manifest, falling back to Unity's Resources folder when the
 * manifest has no matching bundle. Create finds or builds the component on a hidden GameObject and
 * pairs it with a BundleManager and a path parser. The BundleManifest setter pushes the manifest
 * to both of them, so it must run before any load call. Synchronous loads check the manager's
 * asset cache, then a bundle the manager returns, then Resources. Asynchronous loads return loader
 * objects and keep running ones in a weak-reference cache keyed by name and type. Dispose clears
 * the static instance and destroys the hidden object, and it also runs when the application quits.
 */
using Albenor.Commons.Execution;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    public class BundleResources : MonoBehaviour, IResources, IDisposable
    {
        /// <summary>
        /// Create builds a new component only while this is null, and GetResources returns it as it
        /// stands, which is null before Create and after Dispose.
        /// </summary>
        private static IResources instance;
        /// <summary>
        /// The hidden GameObject built by Create; it stays null when an existing BundleResources
        /// was found in the scene, and in that case Dispose has nothing to destroy.
        /// </summary>
        private static GameObject obj;

        private BundleManifest bundleManifest;
        private BundleManager manager;
        private IPathInfoParser parser;
        /// <summary>
        /// Maps "name-type" keys to weak references to pending async results, so a result no caller
        /// holds can be collected; a collected entry is removed on its next lookup.
        /// </summary>
        private Dictionary<string, WeakReference> _cache = new Dictionary<string, WeakReference>();

        /// <summary>
        /// Runs the AssetLoader coroutines started by the LoadAssetAsync overloads.
        /// </summary>
        private ITaskExecutor executor = new DefaultTaskExecutor();

        public static IResources Create(string root, BundleManifest manifest)
        {
            // Defaults to the auto-mapping path parser and the WWW-based bundle loader builder.
            return Create(root, manifest, new AutoMappingPathInfoParser(), new WWWBundleLoaderBuilder());
        }

        public static IResources Create(string root, BundleManifest manifest, IPathInfoParser parser, BundleLoaderBuilder builder)
        {
            // Later calls return the first instance and ignore all their arguments, including a
            // different root or manifest.
            if (instance == null)
            {
                // A BundleResources already in the scene is adopted as it is: this path sets no
                // parser, manager, root or manifest on it.
                BundleResources loader = FindObjectOfType<BundleResources>();
                if (loader == null)
                {
                    obj = new GameObject();
                    // HideAndDontSave keeps the object out of the hierarchy and out of saved
                    // scenes, and DontDestroyOnLoad keeps it across scene loads, so the loader and
                    // its manager live until Dispose.
                    obj.hideFlags = HideFlags.HideAndDontSave;
                    DontDestroyOnLoad(obj);
                    loader = obj.AddComponent<BundleResources>();
                    // An existing BundleManager is reused; otherwise one is added to the same
                    // hidden object, so destroying that object removes both components.
                    BundleManager m = FindObjectOfType<BundleManager>();
                    if (m == null)
                    {
                        m = obj.AddComponent<BundleManager>();
                    }
                    loader.parser = parser;
                    loader.manager = m;
                    // A null or empty root leaves the manager's own Root in place.
                    if (!string.IsNullOrEmpty(root))
                    {
                        m.Root = root;
                    }
                    if (builder != null)
                    {
                        m.Builder = builder;
                    }

                    // With a null manifest, BundleManifest must be set later, because the load
                    // methods read the manifest without a null check.
                    if (manifest != null)
                    {
                        loader.BundleManifest = manifest;
                    }
                }
                instance = loader;
            }
            return instance;
        }

        public static IResources GetResources()
        {
            return instance;
        }

        public BundleManifest BundleManifest
        {
            get { return bundleManifest; }
            // Keeps three references in step: this field, the manager's Manifest and the parser's
            // BundleManifest. The async scene and all-asset loads read manager.Manifest, while the
            // other loads read the field.
            set
            {
                bundleManifest = value;
                manager.Manifest = value;
                parser.BundleManifest = value;
            }
        }

        public string Root
        {
            get
            {
                return manager.Root;
            }
            set
            {
                manager.Root = value;
            }
        }

        /// <summary>
        /// Clears the static instance first so a later Create builds afresh, then disposes and
        /// drops the manager, then destroys the hidden object that carries this component.
        /// </summary>
        public virtual void Dispose()
        {
            instance = null;
            if (manager != null)
            {
                manager.Dispose();
                manager = null;
            }
            if (obj != null)
            {
                DestroyObject(obj);
                obj = null;
            }
        }

        /// <summary>
        /// Lower-cases the name and strips one trailing extension. For example, "UI/Main.Unity3D"
        /// becomes "ui/main"; only the last dot part is removed, so "a.b.u3d" becomes "a.b".
        /// </summary>
        protected internal string BundleNameNormalize(string filename)
        {
            filename = filename.ToLower();
            //去掉 .unity3d/.u3d/.stream后缀
            return Regex.Replace(filename, "\\.[a-zA-Z0-9-_]+$", "");
        }

        /// <summary>
        /// Same extension strip without lower-casing, so Resources lookups keep the caller's
        /// casing.
        /// </summary>
        protected string RemoveExtension(string name)
        {
            return Regex.Replace(name, "\\.[a-zA-Z0-9-_]+$", "");
        }

        /// <summary>
        /// The key is the name and the type's full name joined by a dash, e.g.
        /// "ui/icon-UnityEngine.Sprite". It returns null for a missing key or a collected target,
        /// and drops the collected entry.
        /// </summary>
        protected IAsyncResult<T> GetAsyncResult<T>(string name)
        {
            string key = string.Format("{0}-{1}", name, typeof(T));
            WeakReference result;
            if (!_cache.TryGetValue(key, out result))
            {
                return null;
            }
            IAsyncResult<T> res = (IAsyncResult<T>)result.Target;
            if (res == null)
            {
                _cache.Remove(key);
            }
            return res;
        }

        /// <summary>
        /// Builds the key from the given runtime type, so it finds the entries written by the
        /// Type-taking AddAsyncResult.
        /// </summary>
        protected IAsyncResult<T> GetAsyncResult<T>(string name, Type type)
        {
            string key = string.Format("{0}-{1}", name, type);
            WeakReference result;
            if (!_cache.TryGetValue(key, out result))
            {
                return null;
            }
            IAsyncResult<T> res = (IAsyncResult<T>)result.Target;
            if (res == null)
            {
                _cache.Remove(key);
            }
            return res;
        }

        protected void AddAsyncResult<T>(string name, IAsyncResult<T> result)
        {
            string key = string.Format("{0}-{1}", name, typeof(T));
            // Replaces any earlier entry under the same key.
            _cache[key] = new WeakReference(result);
        }

        protected void AddAsyncResult(string name, Type type, IAsyncResult<UnityEngine.Object> result)
        {
            string key = string.Format("{0}-{1}", name, type);
            _cache[key] = new WeakReference(result);
        }

        /// <summary>
        /// A name missing from the manifest gives an immediate result carrying an error, not an
        /// exception.
        /// </summary>
        public virtual IAsyncResult<Bundle> LoadAssetBundle(string bundleName)
        {
            bundleName = BundleNameNormalize(bundleName);
            BundleDescription description = bundleManifest.Get(bundleName);
            if (description == null)
            {
                return new AsyncResult<Bundle>(null, string.Format("The Bundle({0}) doesn't exist! ", bundleName));
            }
            return LoadAssetBundle(description);
        }

        public virtual IAsyncResult<Bundle> LoadAssetBundle(BundleDescription description)
        {
            if (description == null)
            {
                return new AsyncResult<Bundle>(null, "The description is null!");
            }
            // The manager performs the load and returns its own async result for the bundle.
            return manager.Load(description, true);
        }

        /// <summary>
        /// Names missing from the manifest are skipped without an error, so the result holds only
        /// the bundles that were found; an empty list is still passed on to the manager.
        /// </summary>
        public virtual IAsyncResult<Bundle[]> LoadAssetBundle(params string[] bundleNames)
        {
            List<BundleDescription> list = new List<BundleDescription>();
            foreach (var bundleName in bundleNames)
            {
                name = BundleNameNormalize(bundleName);
                BundleDescription description = bundleManifest.Get(name);
                if (description != null)
                {
                    list.Add(description);
                }
            }
            return manager.Load(true, list.ToArray());
        }

        public virtual bool UnloadAssetBundle(string bundleName)
        {
            bundleName = BundleNameNormalize(bundleName);
            manager.Unload(bundleName);
            return true;
        }

        /// <summary>
        /// Names are passed to the manager exactly as given, without the normalizing that the
        /// single-name overload applies.
        /// </summary>
        public virtual bool UnloadAssetBundle(params string[] bundleNames)
        {
            manager.Unload(bundleNames);
            return true;
        }

        /// <summary>
        /// Reads the raw bytes of the TextAsset that LoadAsset&lt;TextAsset&gt; resolves for the
        /// name.
        /// </summary>
        public virtual byte[] LoadData(string name)
        {
            var textAsset = LoadAsset<TextAsset>(name);
            return textAsset.bytes;
        }

        public virtual string LoadText(string name)
        {
            var textAsset = LoadAsset<TextAsset>(name);
            return textAsset.text;
        }

        public virtual UnityEngine.Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(UnityEngine.Object));
        }

        /// <summary>
        /// Lookup order is the manager's asset cache by asset name, then the manifest. With no
        /// bundle entry, the name minus its extension is loaded from Resources; otherwise the asset
        /// comes from the bundle the manager returns for the description name. Nothing starts a
        /// bundle load here, so it yields null if the manager has no such bundle.
        /// </summary>
        public virtual T LoadAsset<T>(string name) where T : UnityEngine.Object
        {
            // The parser splits the path into a bundle name and an asset name using the manifest
            // it was given.
            var assetInfo = parser.Parse(name);

            var result = manager.GetAsset<T>(assetInfo.AssetName);
            if (result != null) return result;

            var description = bundleManifest.Get(assetInfo.BundleName);
            if (description == null)
            {
                result = UnityEngine.Resources.Load<T>(RemoveExtension(name));
            }
            else
            {
                var bundle = manager.Get(description.Name);
                if (bundle != null)
                {
                    result = bundle.LoadAsset<T>(assetInfo.AssetName);
                }
            }
            if (result != null)
            {
                // Caches by asset name only; the same name requested later with a type this
                // object is not loads again and replaces it in the cache.
                manager.AddAsset(assetInfo.AssetName, result);
            }
            return result;
        }

        /// <summary>
        /// Unlike the generic overload, a cached asset is reused only when it is an instance of the
        /// requested type. For example, a cached Texture2D under the same name is passed over when
        /// a Sprite is asked for, and the fresh load then replaces it in the cache.
        /// </summary>
        public virtual UnityEngine.Object LoadAsset(string name, Type type)
        {
            var assetInfo = parser.Parse(name);

            var result = manager.GetAsset<UnityEngine.Object>(assetInfo.AssetName);
            if (result != null && type.IsInstanceOfType(result)) return result;
            result = null;

            var description = bundleManifest.Get(assetInfo.BundleName);
            if (description == null)
            {
                result = UnityEngine.Resources.Load(RemoveExtension(name), type);
            }
            else
            {
                var bundle = manager.Get(description.Name);
                if (bundle != null)
                {
                    result = bundle.LoadAsset(assetInfo.AssetName, type);
                }
            }
            if (result != null)
            {
                manager.AddAsset(assetInfo.AssetName, result);
            }
            return result;
        }

        /// <summary>
        /// Assets that fail to load are left out, so the array can be shorter than names and its
        /// positions need not match them.
        /// </summary>
        public virtual T[] LoadAssets<T>(params string[] names) where T : UnityEngine.Object
        {
            List<T> result = new List<T>();
            foreach (var name in names)
            {
                T res = LoadAsset<T>(name);
                if (res != null)
                {
                    result.Add(res);
                }
            }
            return result.ToArray();
        }

        public virtual UnityEngine.Object[] LoadAssets(Type type, params string[] names)
        {
            List<UnityEngine.Object> result = new List<UnityEngine.Object>();
            foreach (var name in names)
            {
                UnityEngine.Object res = LoadAsset(name, type);
                if (res != null)
                {
                    result.Add(res);
                }
            }
            return result.ToArray();
        }

        public virtual UnityEngine.Object[] LoadAssets(params string[] names)
        {
            return LoadAssets<UnityEngine.Object>(names);
        }

        /// <summary>
        /// Uses only a bundle the manager returns; if there is none, the result is an empty array,
        /// not null.
        /// </summary>
        public virtual T[] LoadAllAssets<T>(string bundleName) where T : UnityEngine.Object
        {
            var bundle = manager.Get(BundleNameNormalize(bundleName));
            if (bundle == null)
            {
                return new T[0];
            }

            return bundle.LoadAllAssets<T>();
        }

        public virtual UnityEngine.Object[] LoadAllAssets(string bundleName, Type type)
        {
            var bundle = manager.Get(BundleNameNormalize(bundleName));
            if (bundle == null)
            {
                return new UnityEngine.Object[0];
            }

            return bundle.LoadAllAssets(type);
        }

        public virtual UnityEngine.Object[] LoadAllAssets(string bundleName)
        {
            return LoadAllAssets<UnityEngine.Object>(bundleName);
        }

        /// <summary>
        /// An asset already in the cache is wrapped in a completed result, and a path with no
        /// manifest entry loads from Resources. Otherwise a pending loader for the same name and
        /// type is shared, or a new AssetLoader is started on the executor and registered.
        /// </summary>
        public virtual IAsyncResult<T> LoadAssetAsync<T>(string name) where T : UnityEngine.Object
        {
            var assetInfo = parser.Parse(name);

            var result = manager.GetAsset<T>(assetInfo.AssetName);
            if (result != null) return new AsyncResult<T>(result, null);

            var description = bundleManifest.Get(assetInfo.BundleName);
            //本地资源
            if (description == null)
            {
                return new LocalAssetLoader<T>(manager, name);
            }
            // The weak-cache check comes after the manifest lookup, so each Resources load is
            // started anew and never shared.
            var res = GetAsyncResult<T>(name);
            if (res != null)
            {
                return res;
            }

            var loader = new AssetLoader<T>(manager, description, assetInfo.AssetName);
            // The loader is started before it is registered and returned; callers attach callbacks
            // to the returned object.
            executor.Execute(loader.Load());
            AddAsyncResult(name, loader);
            return loader;
        }

        public virtual IAsyncResult<UnityEngine.Object> LoadAssetAsync(string name, Type type)
        {
            var assetInfo = parser.Parse(name);

            var result = manager.GetAsset<UnityEngine.Object>(assetInfo.AssetName);
            if (result != null) return new AsyncResult<UnityEngine.Object>(result, null);

            // This overload reads the manifest through the manager, which the BundleManifest
            // setter keeps equal to the field.
            var description = manager.Manifest.Get(assetInfo.BundleName);
            //本地资源
            if (description == null)
            {
                UnityEngine.Debug.LogWarningFormat("Not found the AssetBundle[{0}],try to load from the Resources.", name);
                return new LocalAssetLoader<UnityEngine.Object>(manager, name, type);
            }
            var res = GetAsyncResult<UnityEngine.Object>(name, type);
            if (res != null)
            {
                return res;
            }

            var loader = new AssetLoader<UnityEngine.Object>(manager, description, assetInfo.AssetName, type);
            executor.Execute(loader.Load());
            AddAsyncResult(name, type, loader);
            return loader;
        }

        public virtual IAsyncResult<UnityEngine.Object> LoadAssetAsync(string name)
        {
            return LoadAssetAsync<UnityEngine.Object>(name);
        }

        /// <summary>
        /// Each name starts its own async load. The combined result completes when every part is
        /// done, and its Result keeps only the parts without an error.
        /// </summary>
        public virtual IAsyncResult<T[]> LoadAssetsAsync<T>(params string[] names) where T : UnityEngine.Object
        {
            MultiAsyncResult<T> result = new MultiAsyncResult<T>();
            foreach (var name in names)
            {
                result.Add(LoadAssetAsync<T>(name));
            }
            return result;
        }

        public virtual IAsyncResult<UnityEngine.Object[]> LoadAssetsAsync(Type type, params string[] names)
        {
            MultiAsyncResult<UnityEngine.Object> result = new MultiAsyncResult<UnityEngine.Object>();
            foreach (var name in names)
            {
                result.Add(LoadAssetAsync(name, type));
            }
            return result;
        }

        public virtual IAsyncResult<UnityEngine.Object[]> LoadAssetsAsync(params string[] names)
        {
            return LoadAssetsAsync<UnityEngine.Object>(names);
        }


        /// <summary>
        /// The bundle name goes to the manifest as given, without normalizing or parsing.
        /// </summary>
        public virtual IAsyncResult<T[]> LoadAllAssetsAsync<T>(string bundleName) where T : UnityEngine.Object
        {
            BundleDescription description = manager.Manifest.Get(bundleName);

            //本地资源
            if (description == null)
            {
                return new AsyncResult<T[]>(null, string.Format("The Bundle({0}) doesn't exist! ", bundleName));
            }

            var loader = new AssetAllLoader<T>(manager, description);
            loader.Load();
            return loader;
        }

        public virtual IAsyncResult<UnityEngine.Object[]> LoadAllAssetsAsync(string bundleName, Type type)
        {
            BundleDescription description = manager.Manifest.Get(bundleName);

            //本地资源
            if (description == null)
            {
                return new AsyncResult<UnityEngine.Object[]>(null, string.Format("The Bundle({0}) doesn't exist! ", bundleName));
            }

            var loader = new AssetAllLoader<UnityEngine.Object>(manager, description, type);
            loader.Load();
            return loader;
        }

        public virtual IAsyncResult<UnityEngine.Object[]> LoadAllAssetsAsync(string bundleName)
        {
            return LoadAllAssetsAsync<UnityEngine.Object>(bundleName);
        }

        /// <summary>
        /// The scene path is parsed like an asset path. The coroutine runs on this component, so it
        /// stops if the hidden object is destroyed.
        /// </summary>
        public virtual IAsyncResult<bool> LoadLevelAsync(string sceneName)
        {
            var assetInfo = parser.Parse(sceneName);
            BundleDescription description = manager.Manifest.Get(assetInfo.BundleName);

            //本地资源
            if (description == null)
            {
                return new AsyncResult<bool>(false, string.Format("The Bundle({0}) doesn't exist! ", sceneName));
            }

            var loader = new SceneLoader(manager, description, assetInfo.AssetName);
            StartCoroutine(loader.Load());

            return loader;
        }

        public virtual IAsyncResult<bool> LoadLevelAdditiveAsync(string sceneName)
        {
            var assetInfo = parser.Parse(sceneName);

            BundleDescription description = manager.Manifest.Get(assetInfo.BundleName);

            //本地资源
            if (description == null)
            {
                return new AsyncResult<bool>(false, string.Format("The Bundle({0}) doesn't exist! ", sceneName));
            }

            var loader = new SceneLoader(manager, description, assetInfo.AssetName, true);
            StartCoroutine(loader.Load());

            return loader;
        }

        /// <summary>
        /// The coroutine runs on the manager's component; the result becomes done with Result true
        /// after Unity's unused-asset sweep finishes.
        /// </summary>
        public virtual IAsyncResult<bool> UnloadUnusedAssets()
        {
            var result = new AsyncResult<bool>();
            manager.StartCoroutine(DoUnloadUnusedAssets(result));
            return result;
        }

        private IEnumerator DoUnloadUnusedAssets(AsyncResult<bool> result)
        {
            yield return UnityEngine.Resources.UnloadUnusedAssets();

            try
            {

            }
            finally
            {
                result.Result = true;
                result.IsDone = true;
            }

            yield break;
        }

        /// <summary>
        /// Unity calls this when the application quits, which releases the static instance, the
        /// manager and the hidden object.
        /// </summary>
        private void OnApplicationQuit()
        {
            Dispose();
        }
    }
}
