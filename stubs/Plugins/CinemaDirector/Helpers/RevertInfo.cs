// Stands in for Cinema Director's RevertInfo: one recorded member value that Revert writes back.
using System.Reflection;
using UnityEngine;

namespace CinemaDirector.Helpers
{
    public class RevertInfo
    {
        readonly MonoBehaviour mb;
        readonly object instance;
        readonly string memberName;
        readonly object value;

        public RevertInfo(MonoBehaviour mb, object obj, string memberName, object value)
        {
            this.mb = mb;
            instance = obj;
            this.memberName = memberName;
            this.value = value;
        }

        public RevertMode EditorRevert { get { var r = mb as IRevertable; return r != null ? r.EditorRevertMode : RevertMode.Revert; } }
        public RevertMode RuntimeRevert { get { var r = mb as IRevertable; return r != null ? r.RuntimeRevertMode : RevertMode.Revert; } }

        public void Revert()
        {
            if (instance == null) return;
            var type = instance.GetType();
            PropertyInfo p = type.GetProperty(memberName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (p != null && p.CanWrite) { p.SetValue(instance, value, null); return; }
            FieldInfo f = type.GetField(memberName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (f != null) f.SetValue(instance, value);
        }
    }
}
