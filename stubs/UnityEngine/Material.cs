// Stand-in for the Unity engine (Material, Shader, MaterialPropertyBlock): properties kept by name, nothing drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        public static int globalMaximumLOD { get; set; }
        public int maximumLOD { get; set; }
        public bool isSupported { get { return true; } }

        /// <summary>
        /// Any name gives a shader in this stub, made on first use, unlike Unity, where an unknown
        /// name gives null.
        /// </summary>
        public static Shader Find(string name)
        {
            if (!s_shaders.TryGetValue(name, out Shader s)) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
        public static int PropertyToID(string name)
        {
            if (!s_ids.TryGetValue(name, out int id)) s_ids[name] = id = s_ids.Count + 1;
            return id;
        }
        internal static string NameOf(int id)
        {
            foreach (var kv in s_ids) if (kv.Value == id) return kv.Key;
            return "#" + id;
        }
        public static void EnableKeyword(string keyword) { }
        public static void DisableKeyword(string keyword) { }
        public static void SetGlobalFloat(string name, float value) { }
        public static void SetGlobalColor(string name, Color value) { }
        public static void SetGlobalVector(string name, Vector4 value) { }
        public static void SetGlobalTexture(string name, Texture value) { }
        public static void WarmupAllShaders() { }
    }

    // Values set by name (or by PropertyToID), read back as set.
    internal class PropertyValues
    {
        internal readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        internal T Get<T>(string name, T fallback) { return m_values.TryGetValue(name, out object v) && v is T t ? t : fallback; }
        internal void Put(string name, object value) { m_values[name] = value; }
    }

    public class Material : Object
    {
        PropertyValues m_props = new PropertyValues();
        readonly HashSet<string> m_keywords = new HashSet<string>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            foreach (var kv in source.m_props.m_values) m_props.Put(kv.Key, kv.Value);
            renderQueue = source.renderQueue;
        }
        public Material(string contents) { }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public int passCount { get { return 1; } }
        public string[] shaderKeywords { get { return new List<string>(m_keywords).ToArray(); } set { m_keywords.Clear(); foreach (string k in value) m_keywords.Add(k); } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        /// <summary>
        /// True for any name once a shader is set, unlike Unity, which asks whether the shader
        /// declares the property.
        /// </summary>
        public bool HasProperty(string name) { return m_props.m_values.ContainsKey(name) || shader != null; }
        public bool HasProperty(int id) { return HasProperty(Shader.NameOf(id)); }
        public void SetColor(string name, Color value) { m_props.Put(name, value); }
        public void SetColor(int id, Color value) { SetColor(Shader.NameOf(id), value); }
        public Color GetColor(string name) { return m_props.Get(name, Color.white); }
        public Color GetColor(int id) { return GetColor(Shader.NameOf(id)); }
        public void SetFloat(string name, float value) { m_props.Put(name, value); }
        public void SetFloat(int id, float value) { SetFloat(Shader.NameOf(id), value); }
        public float GetFloat(string name) { return m_props.Get(name, 0f); }
        public float GetFloat(int id) { return GetFloat(Shader.NameOf(id)); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetInt(int id, int value) { SetFloat(id, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetVector(string name, Vector4 value) { m_props.Put(name, value); }
        public void SetVector(int id, Vector4 value) { SetVector(Shader.NameOf(id), value); }
        public Vector4 GetVector(string name) { return m_props.Get(name, Vector4.zero); }
        public Vector4 GetVector(int id) { return GetVector(Shader.NameOf(id)); }
        public void SetTexture(string name, Texture value) { m_props.Put(name, value); }
        public void SetTexture(int id, Texture value) { SetTexture(Shader.NameOf(id), value); }
        public Texture GetTexture(string name) { return m_props.Get<Texture>(name, null); }
        public Texture GetTexture(int id) { return GetTexture(Shader.NameOf(id)); }
        public void SetTextureOffset(string name, Vector2 value) { m_props.Put(name + "_ST_offset", value); }
        public Vector2 GetTextureOffset(string name) { return m_props.Get(name + "_ST_offset", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 value) { m_props.Put(name + "_ST_scale", value); }
        public Vector2 GetTextureScale(string name) { return m_props.Get(name + "_ST_scale", Vector2.one); }
        public void SetMatrix(string name, Matrix4x4 value) { m_props.Put(name, value); }
        public void EnableKeyword(string keyword) { m_keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_keywords.Contains(keyword); }
        public void CopyPropertiesFromMaterial(Material mat) { foreach (var kv in mat.m_props.m_values) m_props.Put(kv.Key, kv.Value); }
        public void SetPass(int pass) { }
        // Colours and floats that both materials hold are blended; the rest stay as they are.
        public void Lerp(Material start, Material end, float t)
        {
            foreach (var kv in start.m_props.m_values)
            {
                if (!end.m_props.m_values.TryGetValue(kv.Key, out object to)) continue;
                if (kv.Value is Color a && to is Color b) m_props.Put(kv.Key, Color.Lerp(a, b, t));
                else if (kv.Value is float x && to is float y) m_props.Put(kv.Key, Mathf.Lerp(x, y, t));
                else if (kv.Value is Vector4 v && to is Vector4 w) m_props.Put(kv.Key, Vector4.Lerp(v, w, t));
            }
        }
        public string GetTag(string tag, bool searchFallbacks) { return GetTag(tag, searchFallbacks, ""); }
        public string GetTag(string tag, bool searchFallbacks, string defaultValue) { return m_props.Get("tag:" + tag, defaultValue); }
        public void SetOverrideTag(string tag, string val) { m_props.Put("tag:" + tag, val); }
    }

    public sealed class MaterialPropertyBlock
    {
        readonly PropertyValues m_props = new PropertyValues();

        public bool isEmpty { get { return m_props.m_values.Count == 0; } }
        public void Clear() { m_props.m_values.Clear(); }
        public void SetFloat(string name, float value) { m_props.Put(name, value); }
        public void SetFloat(int id, float value) { SetFloat(Shader.NameOf(id), value); }
        public float GetFloat(string name) { return m_props.Get(name, 0f); }
        public float GetFloat(int id) { return GetFloat(Shader.NameOf(id)); }
        public void SetColor(string name, Color value) { m_props.Put(name, value); }
        public void SetColor(int id, Color value) { SetColor(Shader.NameOf(id), value); }
        public Color GetColor(string name) { return m_props.Get(name, Color.white); }
        public void SetVector(string name, Vector4 value) { m_props.Put(name, value); }
        public void SetVector(int id, Vector4 value) { SetVector(Shader.NameOf(id), value); }
        public Vector4 GetVector(string name) { return m_props.Get(name, Vector4.zero); }
        public void SetTexture(string name, Texture value) { m_props.Put(name, value); }
        public void SetTexture(int id, Texture value) { SetTexture(Shader.NameOf(id), value); }
        public Texture GetTexture(string name) { return m_props.Get<Texture>(name, null); }
    }
}
