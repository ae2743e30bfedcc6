// Stand-in for the Unity engine (AssetBundle): a bundle is a folder of asset files, read the way Resources reads; missing art loads as a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        readonly string m_folder;
        readonly Dictionary<string, Object> m_assets = new Dictionary<string, Object>();

        AssetBundle(string folder, string name)
        {
            m_folder = folder;
            this.name = name;
            s_loaded.Add(this);
        }

        /// <summary>
        /// Always false here, so scene bundles are never reported; Unity answers true for a bundle
        /// built from scenes.
        /// </summary>
        public bool isStreamedSceneAssetBundle { get { return false; } }
        public Object mainAsset { get { return null; } }

        // A folder is a bundle; a file that is no folder loads as a bundle without files (its assets are placeholders).
        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0u, 0ul); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0ul); }
        /// <summary>
        /// The crc and offset are ignored, unlike Unity, which checks a nonzero crc and starts
        /// reading at the offset. Loading the same path twice here gives a second bundle, while
        /// Unity logs an error and returns null.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (Directory.Exists(path)) return new AssetBundle(path, Path.GetFileName(path.TrimEnd('/', '\\')));
            if (File.Exists(path)) return new AssetBundle(null, Path.GetFileName(path));
            Debug.LogError("Unable to open archive file: " + path);
            return null;
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return LoadFromFileAsync(path, 0u, 0ul); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return LoadFromFileAsync(path, crc, 0ul); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            var r = new AssetBundleCreateRequest { m_bundle = LoadFromFile(path, crc, offset) };
            AsyncOperation.Completed(r);
            return r;
        }
        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0u); }
        /// <summary>
        /// The bytes and crc are never read: any non-null array gives an unnamed bundle with no
        /// files, unlike Unity, which parses the bytes as a bundle.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return binary == null ? null : new AssetBundle(null, ""); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return LoadFromMemoryAsync(binary, 0u); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            var r = new AssetBundleCreateRequest { m_bundle = LoadFromMemory(binary, crc) };
            AsyncOperation.Completed(r);
            return r;
        }
        public static AssetBundle CreateFromFile(string path) { return LoadFromFile(path); }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return LoadFromMemory(binary); }
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary) { return LoadFromMemoryAsync(binary); }
        public static AssetBundle[] GetAllLoadedAssetBundles() { return s_loaded.ToArray(); }
        public static void UnloadAllAssetBundles(bool unloadAllObjects) { foreach (AssetBundle b in s_loaded.ToArray()) b.Unload(unloadAllObjects); }

        // An asset name is its path in the bundle ("assets/ui/login.prefab") or its short name ("login"), any case.
        string FileFor(string assetName)
        {
            if (m_folder == null || string.IsNullOrEmpty(assetName)) return null;
            string n = assetName.Replace('\\', '/');
            string stem = Path.GetFileNameWithoutExtension(n.EndsWith(".prefab.json", StringComparison.OrdinalIgnoreCase) ? n.Substring(0, n.Length - 5) : n);
            string hit = null;
            foreach (string f in Directory.GetFiles(m_folder, "*", SearchOption.AllDirectories))
            {
                if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                string rel = AssetName(f);
                if (string.Equals(rel, n, StringComparison.OrdinalIgnoreCase)) return f;
                string relStem = Path.GetFileNameWithoutExtension(rel);
                if (hit == null && (string.Equals(relStem, stem, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.ChangeExtension(rel, null), n, StringComparison.OrdinalIgnoreCase))) hit = f;
            }
            return hit;
        }

        string AssetName(string file)
        {
            string rel = file.Substring(m_folder.Length).TrimStart('/', '\\').Replace('\\', '/');
            if (rel.EndsWith(".prefab.json", StringComparison.OrdinalIgnoreCase)) rel = rel.Substring(0, rel.Length - 5);
            return rel.ToLowerInvariant();
        }

        public bool Contains(string name) { return FileFor(name) != null; }
        public string[] GetAllAssetNames()
        {
            var names = new List<string>();
            if (m_folder != null)
                foreach (string f in Directory.GetFiles(m_folder, "*", SearchOption.AllDirectories))
                    if (!f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) names.Add(AssetName(f));
            return names.ToArray();
        }
        public string[] GetAllScenePaths() { return new string[0]; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type)
        {
            string key = type.FullName + ":" + (name ?? "").ToLowerInvariant();
            if (m_assets.TryGetValue(key, out Object cached) && Alive(cached)) return cached;
            string file = FileFor(name);
            // A name with no file gets a placeholder here, while Unity's LoadAsset returns null
            // for an asset the bundle lacks.
            Object asset = file != null ? AssetFiles.Load(file, type) : AssetFiles.Placeholder(name, type);
            if (!ReferenceEquals(asset, null)) m_assets[key] = asset;
            return asset;
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            var r = new AssetBundleRequest { m_asset = LoadAsset(name, type) };
            AsyncOperation.Completed(r);
            return r;
        }
        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return Array.ConvertAll(LoadAllAssets(typeof(T)), o => (T)o); }
        public Object[] LoadAllAssets(Type type)
        {
            var all = new List<Object>();
            foreach (string n in GetAllAssetNames())
            {
                Object o = LoadAsset(n, type);
                if (!ReferenceEquals(o, null) && type.IsInstanceOfType(o)) all.Add(o);
            }
            return all.ToArray();
        }
        public AssetBundleRequest LoadAllAssetsAsync() { return LoadAllAssetsAsync(typeof(Object)); }
        public AssetBundleRequest LoadAllAssetsAsync<T>() { return LoadAllAssetsAsync(typeof(T)); }
        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            Object[] all = LoadAllAssets(type);
            var r = new AssetBundleRequest { m_all = all, m_asset = all.Length > 0 ? all[0] : null };
            AsyncOperation.Completed(r);
            return r;
        }
        public Object Load(string name) { return LoadAsset(name); }
        public Object Load(string name, Type type) { return LoadAsset(name, type); }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in m_assets.Values) if (!(o is GameObject g) || !g.activeInHierarchy) o.m_destroyed = true;
            m_assets.Clear();
            s_loaded.Remove(this);
            m_destroyed = true;
        }
    }

    public struct Hash128
    {
        readonly string m_text;
        public Hash128(string text) { m_text = text; }
        public bool isValid { get { return !string.IsNullOrEmpty(m_text); } }
        /// <summary>
        /// The text is kept as given, so equality compares exact text and "AB" differs from "ab",
        /// unlike Unity, which parses the hex digits into 128 bits.
        /// </summary>
        public static Hash128 Parse(string hashString) { return new Hash128(hashString); }
        public override string ToString() { return m_text ?? "00000000000000000000000000000000"; }
        public static bool operator ==(Hash128 a, Hash128 b) { return a.ToString() == b.ToString(); }
        public static bool operator !=(Hash128 a, Hash128 b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Hash128 h && h == this; }
        public override int GetHashCode() { return ToString().GetHashCode(); }
    }
}
