// Stand-in for the Unity engine: how Resources and AssetBundle turn files in a folder into assets (missing art becomes a blank placeholder).
using System;
using System.IO;

namespace UnityEngine
{
    internal static class AssetFiles
    {
        // The file for an asset path: the path itself, or the path with any extension (".meta" files aside).
        internal static string Find(string dir, string path)
        {
            if (dir == null || path == null || !Directory.Exists(dir)) return null;
            string full = Path.Combine(dir, path.Replace('\\', '/'));
            if (File.Exists(full)) return full;
            string folder = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
            if (!Directory.Exists(folder)) return null;
            string json = full + ".prefab.json";
            if (File.Exists(json)) return json;
            if (File.Exists(full + ".asset.json")) return full + ".asset.json";
            foreach (string f in Directory.GetFiles(folder, stem + ".*"))
                if (!f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase) && Path.GetFileNameWithoutExtension(f) == stem) return f;
            return null;
        }

        internal static Object Load(string file, Type type)
        {
            string name = Path.GetFileName(file);
            if (file.EndsWith(".prefab.json", StringComparison.OrdinalIgnoreCase))
            {
                GameObject go = PrefabJson.Load(file);
                return Fit(go, type, name);
            }
            // A ScriptableObject asset (Unity keeps its fields in a .asset file): its fields as JSON.
            if (file.EndsWith(".asset.json", StringComparison.OrdinalIgnoreCase) && typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var so = ScriptableObject.CreateInstance(type);
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), so);
                so.name = name.Substring(0, name.Length - ".asset.json".Length);
                return so;
            }
            name = Path.GetFileNameWithoutExtension(file);
            string ext = Path.GetExtension(file).ToLowerInvariant();
            bool image = ext == ".png" || ext == ".jpg" || ext == ".jpeg";
            if (image && (type == typeof(Object) || typeof(Texture).IsAssignableFrom(type)))
            {
                var tex = new Texture2D(2, 2) { name = name };
                tex.LoadImage(File.ReadAllBytes(file));
                return tex;
            }
            if (type == typeof(Object) || typeof(TextAsset).IsAssignableFrom(type)) return new TextAsset(name, File.ReadAllBytes(file));
            return Placeholder(name, type);
        }

        static Object Fit(GameObject go, Type type, string name)
        {
            if (type == typeof(Object) || type == typeof(GameObject)) return go;
            if (typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return Placeholder(name, type);
        }

        // Missing art: a blank object of the asked type (a GameObject for a plain Object), named by the path.
        internal static Object Placeholder(string path, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(path ?? "");
            // A missing TextAsset gives null while most other types get a placeholder; Unity gives
            // null for any missing asset.
            if (type == typeof(TextAsset)) return null;
            if (type == typeof(Object) || type == typeof(GameObject)) return new GameObject(name, true);
            if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name, true).AddComponent(type);
            if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
            if (type == typeof(Material)) return new Material((Shader)null) { name = name };
            if (type.IsAbstract) return null;
            if (typeof(ScriptableObject).IsAssignableFrom(type)) { var so = ScriptableObject.CreateInstance(type); so.name = name; return so; }
            try
            {
                var o = (Object)Activator.CreateInstance(type, true);
                o.name = name;
                return o;
            }
            catch (MissingMethodException)
            {
                return null;
            }
        }
    }
}
