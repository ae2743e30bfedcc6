// Stand-in for the Unity engine (UnityEngine.JsonUtility): public and [SerializeField] fields to and from JSON, as Unity's serializer picks them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace UnityEngine
{
    public static class JsonUtility
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static IEnumerable<FieldInfo> Serialized(Type type)
        {
            var chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType) chain.Insert(0, t);
            foreach (Type t in chain)
                foreach (FieldInfo f in t.GetFields(Fields))
                    if (!f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                        && !typeof(IDictionary).IsAssignableFrom(f.FieldType) && !typeof(Delegate).IsAssignableFrom(f.FieldType)) yield return f;
        }

        public static string ToJson(object obj) { return ToJson(obj, false); }
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            var sb = new StringBuilder();
            Write(sb, obj, obj.GetType(), prettyPrint, 0);
            return sb.ToString();
        }

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            var data = new MiniJson(json).Value() as Dictionary<string, object>;
            if (data == null) throw new ArgumentException("JSON must represent an object type.");
            object target = New(type);
            Fill(target, data);
            return target;
        }
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json)) return;
            if (new MiniJson(json).Value() is Dictionary<string, object> data) Fill(objectToOverwrite, data);
        }

        static object New(Type type)
        {
            if (type.IsValueType) return Activator.CreateInstance(type);
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor != null ? ctor.Invoke(null) : FormatterServices.GetUninitializedObject(type);
        }

        static void Fill(object target, Dictionary<string, object> data)
        {
            foreach (FieldInfo f in Serialized(target.GetType()))
                if (data.TryGetValue(f.Name, out object v)) f.SetValue(target, Convert(v, f.FieldType));
        }

        static object Convert(object v, Type type)
        {
            if (type == typeof(string)) return v == null ? "" : v is string s ? s : System.Convert.ToString(v, CultureInfo.InvariantCulture);
            if (v == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsEnum) return Enum.ToObject(type, System.Convert.ToInt64(v, CultureInfo.InvariantCulture));
            if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            if (type.IsArray && v is List<object> items)
            {
                Array a = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(Convert(items[i], type.GetElementType()), i);
                return a;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && v is List<object> list)
            {
                var l = (IList)Activator.CreateInstance(type);
                foreach (object o in list) l.Add(Convert(o, type.GetGenericArguments()[0]));
                return l;
            }
            // There is no [Serializable] check here, so any plain class field is filled; Unity
            // skips fields whose class lacks that attribute.
            if (v is Dictionary<string, object> d && !typeof(Object).IsAssignableFrom(type))
            {
                object o = New(type);
                Fill(o, d);
                return o;
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        static void Write(StringBuilder sb, object v, Type type, bool pretty, int depth)
        {
            if (type == typeof(string)) { Quote(sb, (string)v ?? ""); return; }
            if (type.IsEnum) { sb.Append(System.Convert.ToInt64(v, CultureInfo.InvariantCulture)); return; }
            if (type == typeof(bool)) { sb.Append((bool)v ? "true" : "false"); return; }
            if (type == typeof(float)) { sb.Append(((float)v).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (type == typeof(double)) { sb.Append(((double)v).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (type.IsPrimitive || type == typeof(decimal)) { sb.Append(System.Convert.ToString(v, CultureInfo.InvariantCulture)); return; }
            if (typeof(Object).IsAssignableFrom(type)) { sb.Append("{\"instanceID\":").Append(v is Object o ? o.GetInstanceID() : 0).Append('}'); return; }
            if (v is IList list && (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                sb.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    Line(sb, pretty, depth + 1);
                    Write(sb, list[i] ?? New(element), element, pretty, depth + 1);
                }
                if (list.Count > 0) Line(sb, pretty, depth);
                sb.Append(']');
                return;
            }
            if (v == null) v = New(type);
            sb.Append('{');
            bool first = true;
            // Nested objects are written whether or not their class is marked [Serializable],
            // unlike Unity, which leaves such fields out.
            foreach (FieldInfo f in Serialized(v.GetType()))
            {
                if (!first) sb.Append(',');
                first = false;
                Line(sb, pretty, depth + 1);
                Quote(sb, f.Name);
                sb.Append(pretty ? ": " : ":");
                Write(sb, f.GetValue(v), f.FieldType, pretty, depth + 1);
            }
            if (!first) Line(sb, pretty, depth);
            sb.Append('}');
        }

        static void Line(StringBuilder sb, bool pretty, int depth)
        {
            if (pretty) sb.Append('\n').Append(' ', depth * 4);
        }

        static void Quote(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4")); else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
