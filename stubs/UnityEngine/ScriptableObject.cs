// Stand-in for the Unity engine (UnityEngine.ScriptableObject): a data asset, created in memory.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            Lifecycle.Call(o, "Awake", Lifecycle.NoArg);
            Lifecycle.Call(o, "OnEnable", Lifecycle.NoArg);
            return o;
        }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(string className) { return CreateInstance(Lifecycle.FindType(className)); }
    }
}
