// Stand-in for the Unity engine (AndroidJavaObject, AndroidJavaClass): there is no Java VM off Android, so creating one fails as it does in Unity's desktop player.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            throw new NotSupportedException("AndroidJavaObject " + className + ": no Java VM on " + Application.platform);
        }
        internal AndroidJavaObject() { }

        /// <summary>
        /// Calls, field access and raw pointers do nothing or give default values here, unlike
        /// Unity, where they reach the Java object through JNI.
        /// </summary>
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public void Set<T>(string fieldName, T val) { }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void SetStatic<T>(string fieldName, T val) { }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            throw new NotSupportedException("AndroidJavaClass " + className + ": no Java VM on " + Application.platform);
        }
    }

    public class AndroidJavaProxy
    {
        public readonly string javaInterfaceName;
        public AndroidJavaProxy(string javaInterface) { javaInterfaceName = javaInterface; }
    }
}
