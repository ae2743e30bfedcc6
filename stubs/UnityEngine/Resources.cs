// Stand-in for the Unity engine (UnityEngine.Resources): assets read from <dataPath>/Resources; missing art loads as a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

        /// <summary>
        /// A hook for other stand-ins (a view loader, say): asked first with the asset path and the asked type;
        /// an answer that is not null is the asset, null falls through to the files under Resources.
        /// </summary>
        public static Func<string, Type, Object> Loader;

        static string Folder { get { return Path.Combine(Application.dataPath, "Resources"); } }

        /// <summary>
        /// A missing asset gives a placeholder here, unlike Unity, where Resources.Load returns
        /// null for a path that holds no asset.
        /// </summary>
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            if (s_loaded.TryGetValue(key, out Object cached) && Object.Alive(cached)) return cached;
            Object asset = Loader?.Invoke(path, systemTypeInstance);
            if (ReferenceEquals(asset, null))
            {
                string file = AssetFiles.Find(Folder, path);
                asset = file != null ? AssetFiles.Load(file, systemTypeInstance) : AssetFiles.Placeholder(path, systemTypeInstance);
            }
            if (!ReferenceEquals(asset, null)) s_loaded[key] = asset;
            return asset;
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // The asset is loaded before the request is returned, unlike Unity, where a
            // ResourceRequest finishes over later frames.
            var request = new ResourceRequest { m_asset = Load(path, type) };
            AsyncOperation.Completed(request);
            return request;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return Array.ConvertAll(LoadAll(path, typeof(T)), o => (T)o); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var found = new List<Object>();
            string dir = Path.Combine(Folder, path ?? "");
            if (Directory.Exists(dir))
                foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                    string rel = f.Substring(Folder.Length + 1).Replace('\\', '/');
                    rel = rel.EndsWith(".prefab.json", StringComparison.OrdinalIgnoreCase) ? rel.Substring(0, rel.Length - 12) : Path.ChangeExtension(rel, null);
                    Object o = Load(rel, systemTypeInstance);
                    if (!ReferenceEquals(o, null) && systemTypeInstance.IsInstanceOfType(o)) found.Add(o);
                }
            else
            {
                string file = AssetFiles.Find(Folder, path);
                if (file != null) { Object o = Load(path, systemTypeInstance); if (!ReferenceEquals(o, null)) found.Add(o); }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Always a blank placeholder, unlike Unity, which returns its built-in asset of that name.
        /// </summary>
        public static T GetBuiltinResource<T>(string path) where T : Object { return (T)AssetFiles.Placeholder(path, typeof(T)); }
        /// <summary>
        /// Only drops this stub's cache entries, while Unity frees the asset's memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var kv in new List<KeyValuePair<string, Object>>(s_loaded))
                if (ReferenceEquals(kv.Value, assetToUnload)) s_loaded.Remove(kv.Key);
        }
        /// <summary>
        /// Frees nothing, unlike Unity, which unloads assets nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return AsyncOperation.Completed(null); }
        public static Object[] FindObjectsOfTypeAll(Type type) { return Object.Find(type, true); }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Array.ConvertAll(Object.Find(typeof(T), true), o => (T)o); }

        internal static void Reset() { s_loaded.Clear(); }
    }
}
