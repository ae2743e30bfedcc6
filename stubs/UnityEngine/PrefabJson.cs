// Stand-in for the Unity engine: a prefab is read from a plain JSON description of its object tree (no engine asset format).
//   { "name": "Root", "active": true, "layer": 5, "tag": "Untagged",
//     "position": [0,0,0], "rotation": [0,0,0] (Euler degrees), "scale": [1,1,1],
//     "components": [ { "type": "Namespace.TypeName", "enabled": true, "fields": { "text": "Hi", "width": 80, "target": "@Child/Label" } } ],
//     "children": [ { "name": "Child", ... } ] }
// A field value "@path" names an object in the same prefab (by path from the root; "@" alone is the root):
// the object, its Transform or its component of the field's type. Arrays give vectors and colours, or lists; objects give serializable classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    internal static class PrefabJson
    {
        internal static GameObject Load(string file)
        {
            var data = (Dictionary<string, object>)new MiniJson(File.ReadAllText(file, Encoding.UTF8)).Value();
            var links = new List<Action<GameObject>>();
            GameObject root = Build(data, null, links);
            foreach (Action<GameObject> link in links) link(root);
            return root;
        }

        static GameObject Build(Dictionary<string, object> data, Transform parent, List<Action<GameObject>> links)
        {
            var go = new GameObject(Get(data, "name", "GameObject").ToString(), true);
            go.m_activeSelf = Convert.ToBoolean(Get(data, "active", true));
            go.layer = Convert.ToInt32(Get(data, "layer", 0.0));
            go.tag = Get(data, "tag", "Untagged").ToString();
            Transform t = go.transform;
            if (parent != null) t.AttachRaw(parent);
            if (data.TryGetValue("position", out object p)) t.localPosition = (Vector3)ToValue(p, typeof(Vector3), null);
            if (data.TryGetValue("rotation", out object r)) t.localEulerAngles = (Vector3)ToValue(r, typeof(Vector3), null);
            if (data.TryGetValue("scale", out object s)) t.localScale = (Vector3)ToValue(s, typeof(Vector3), null);
            if (data.TryGetValue("components", out object comps))
                foreach (Dictionary<string, object> cd in (List<object>)comps)
                {
                    string typeName = cd["type"].ToString();
                    Type type = Lifecycle.FindType(typeName) ?? throw new InvalidDataException("prefab component type not found: " + typeName);
                    Component c = type == typeof(Transform) ? t : go.GetComponent(type) ?? go.AddComponent(type);
                    if (c is Behaviour b) b.m_enabled = Convert.ToBoolean(Get(cd, "enabled", true));
                    if (cd.TryGetValue("fields", out object fields))
                        foreach (var kv in (Dictionary<string, object>)fields) Set(c, kv.Key, kv.Value, links);
                }
            if (data.TryGetValue("children", out object children))
                foreach (Dictionary<string, object> cd in (List<object>)children) Build(cd, t, links);
            return go;
        }

        static object Get(Dictionary<string, object> d, string key, object fallback) { return d.TryGetValue(key, out object v) && v != null ? v : fallback; }

        static void Set(object target, string member, object value, List<Action<GameObject>> links)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, flags | BindingFlags.DeclaredOnly);
                if (f != null) { Assign(value, f.FieldType, links, v => f.SetValue(target, v)); return; }
                PropertyInfo p = t.GetProperty(member, flags | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) { Assign(value, p.PropertyType, links, v => p.SetValue(target, v, null)); return; }
            }
            throw new InvalidDataException("prefab field not found: " + target.GetType().Name + "." + member);
        }

        // References are set once the whole tree is built; plain values at once.
        static void Assign(object value, Type type, List<Action<GameObject>> links, Action<object> set)
        {
            if (NeedsRoot(value, type)) links.Add(root => set(ToValue(value, type, root)));
            else set(ToValue(value, type, null));
        }

        static bool NeedsRoot(object value, Type type)
        {
            if (value is string s && s.StartsWith("@")) return true;
            if (value is List<object> list) foreach (object o in list) if (NeedsRoot(o, null)) return true;
            if (value is Dictionary<string, object> d) foreach (object o in d.Values) if (NeedsRoot(o, null)) return true;
            return false;
        }

        static object ToValue(object value, Type type, GameObject root)
        {
            if (value == null) return null;
            if (value is string s && s.StartsWith("@") && typeof(Object).IsAssignableFrom(type))
            {
                Transform t = s.Length == 1 ? root.transform : root.transform.Find(s.Substring(1));
                if (t == null) throw new InvalidDataException("prefab reference not found: " + s);
                if (type == typeof(GameObject)) return t.gameObject;
                return t.GetComponent(type);
            }
            if (value is List<object> list)
            {
                float F(int i) { return i < list.Count ? Convert.ToSingle(list[i], CultureInfo.InvariantCulture) : 0f; }
                if (type == typeof(Vector2)) return new Vector2(F(0), F(1));
                if (type == typeof(Vector3)) return new Vector3(F(0), F(1), F(2));
                if (type == typeof(Vector4)) return new Vector4(F(0), F(1), F(2), F(3));
                if (type == typeof(Quaternion)) return Quaternion.Euler(F(0), F(1), F(2));
                if (type == typeof(Color)) return new Color(F(0), F(1), F(2), list.Count > 3 ? F(3) : 1f);
                if (type == typeof(Rect)) return new Rect(F(0), F(1), F(2), F(3));
                if (type.IsArray)
                {
                    Array a = Array.CreateInstance(type.GetElementType(), list.Count);
                    for (int i = 0; i < list.Count; i++) a.SetValue(ToValue(list[i], type.GetElementType(), root), i);
                    return a;
                }
                if (typeof(IList).IsAssignableFrom(type) && type.IsGenericType)
                {
                    var l = (IList)Activator.CreateInstance(type);
                    foreach (object o in list) l.Add(ToValue(o, type.GetGenericArguments()[0], root));
                    return l;
                }
            }
            // An object gives a serializable class: a new instance with the named fields set.
            if (value is Dictionary<string, object> fields)
            {
                object o = Activator.CreateInstance(type);
                foreach (var kv in fields)
                {
                    FieldInfo f = type.GetField(kv.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? throw new InvalidDataException("prefab field not found: " + type.Name + "." + kv.Key);
                    f.SetValue(o, ToValue(kv.Value, f.FieldType, root));
                }
                return o;
            }
            if (type.IsEnum) return value is string e ? Enum.Parse(type, e) : Enum.ToObject(type, Convert.ToInt64(value));
            if (type == typeof(object)) return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
