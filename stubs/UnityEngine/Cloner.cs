// Stand-in for the Unity engine: Object.Instantiate - copies an object tree with its components and their serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go) return CloneTree(go, parent, worldPositionStays);
            if (original is Component c)
            {
                var copy = CloneTree(c.gameObject, parent, worldPositionStays);
                return copy.m_components[c.gameObject.m_components.IndexOf(c)];
            }
            Object o = original.CopyAsNew();
            o.name = original.name + "(Clone)";
            return o;
        }

        internal static void Place(Object o, Vector3 position, Quaternion rotation)
        {
            Transform t = o is GameObject go ? go.transform : (o as Component)?.transform;
            if (t == null) return;
            t.position = position;
            t.rotation = rotation;
        }

        static GameObject CloneTree(GameObject source, Transform parent, bool worldPositionStays)
        {
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = Build(source, map, pairs);
            copy.name = source.name + "(Clone)";
            foreach (var pair in pairs) CopyFields(pair.Key, pair.Value, map);
            foreach (Object o in map.Values) if (o is GameObject g) g.m_building = false;
            if (!ReferenceEquals(parent, null))
            {
                if (worldPositionStays) copy.transform.SetParent(parent, true);
                else copy.transform.AttachRaw(parent);
            }
            Lifecycle.Built(copy);
            return copy;
        }

        static GameObject Build(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(source.name, true);
            map[source] = go;
            go.m_activeSelf = source.m_activeSelf;
            go.layer = source.layer;
            go.tag = source.tag;
            Transform st = source.transform, t = go.transform;
            t.localPosition = st.localPosition;
            t.localRotation = st.localRotation;
            t.localScale = st.localScale;
            map[st] = t;
            foreach (Component c in source.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.m_gameObject = go;
                go.m_components.Add(nc);
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform child in st.m_children)
                Build(child.gameObject, map, pairs).transform.AttachRaw(t);
            return go;
        }

        // A script's public and [SerializeField] fields, as Unity serializes them; a stand-in component's whole state.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).m_enabled = b.m_enabled;
            for (Type type = from.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
            {
                bool standIn = type.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!standIn && (f.IsNotSerialized || f.IsInitOnly || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || !Serializable(f.FieldType))) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        // The field types Unity's serializer keeps; a field of another type keeps what the clone's constructor gave it.
        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            if (t.Assembly == typeof(Object).Assembly) return t.IsValueType || t == typeof(AnimationCurve) || t == typeof(GUIStyle);
            return !t.IsAbstract && !t.IsInterface && t.IsSerializable;
        }

        static object Remap(object value, Dictionary<Object, Object> map, int depth = 0)
        {
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map, depth), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map, depth));
                return copy;
            }
            Type t = value?.GetType();
            // A serializable class of the project's is kept by value, as Unity's serializer does (to its depth of 10).
            if (t != null && t.IsClass && !t.IsGenericType && t.IsSerializable && !(value is Delegate) && t.Assembly != typeof(Object).Assembly
                && t.Assembly != typeof(string).Assembly && depth < 10)
            {
                object copy = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t);
                for (Type type = t; type != typeof(object); type = type.BaseType)
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, f.IsNotSerialized ? f.GetValue(value) : Remap(f.GetValue(value), map, depth + 1));
                return copy;
            }
            if (t != null && t.IsGenericType && t.Namespace == "System.Collections.Generic" && value is IEnumerable)
                return Activator.CreateInstance(t, value);
            return value;
        }
    }
}
