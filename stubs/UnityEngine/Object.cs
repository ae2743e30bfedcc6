// Stand-in for the Unity engine (UnityEngine.Object): not the engine, only what the client calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int s_nextId;
        int m_id = ++s_nextId;
        internal bool m_destroyed;
        string m_name;

        /// <summary>
        /// Reading name on a destroyed object still returns the stored name here, unlike Unity,
        /// which throws a MissingReferenceException.
        /// </summary>
        public virtual string name { get { return m_name ?? ""; } set { m_name = value; } }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_id; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && m_destroyed); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        internal Object CopyAsNew() { var o = (Object)MemberwiseClone(); o.m_id = ++s_nextId; o.m_destroyed = false; return o; }

        internal static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }

        public static implicit operator bool(Object exists) { return Alive(exists); }
        public static bool operator ==(Object x, Object y)
        {
            bool xn = ReferenceEquals(x, null), yn = ReferenceEquals(y, null);
            if (xn && yn) return true;
            if (xn) return y.m_destroyed;
            if (yn) return x.m_destroyed;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (Alive(obj)) PlayerLoopRunner.QueueDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (Alive(obj)) PlayerLoopRunner.DestroyNow(obj); }
        /// <summary>
        /// allowDestroyingAssets is ignored, so any live object is destroyed either way. Unity
        /// refuses to destroy an asset unless the flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component c ? c.gameObject : null);
            if (Alive(go)) go.transform.root.gameObject.m_dontDestroy = true;
        }

        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false); }
        public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, false); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Cloner.Clone(original, parent, instantiateInWorldSpace); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object o = Cloner.Clone(original, null, false);
            Cloner.Place(o, position, rotation);
            return o;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            Object o = Cloner.Clone(original, parent, false);
            Cloner.Place(o, position, rotation);
            return o;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in FindObjectsOfType(type)) return o;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return Find(type, false); }

        // Live objects and their components; with all, inactive ones and loaded prefabs too.
        internal static Object[] Find(Type type, bool all)
        {
            var found = new List<Object>();
            foreach (GameObject go in GameObject.s_live.ToArray())
            {
                if (go.m_destroyed || (!all && !go.activeInHierarchy)) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_components)
                    if (!c.m_destroyed && type.IsInstanceOfType(c) && (all || !(c is Behaviour b) || b.enabled)) found.Add(c);
            }
            return found.ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
    }
}
