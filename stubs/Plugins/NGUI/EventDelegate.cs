// Stands in for NGUI's EventDelegate: a callback kept in a list that widgets run when they change.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    public bool oneShot;
    Callback mCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    public bool isValid { get { return mCallback != null || (target != null && !string.IsNullOrEmpty(methodName)); } }
    public bool isEnabled { get { return mCallback != null || (target != null && target.enabled); } }

    public void Set(Callback call) { mCallback = call; target = call != null ? call.Target as MonoBehaviour : null; methodName = call != null ? call.Method.Name : null; }
    public void Set(MonoBehaviour target, string methodName) { mCallback = null; this.target = target; this.methodName = methodName; }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (target != null && !string.IsNullOrEmpty(methodName))
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                // Only a method with no parameters is found here. NGUI also binds methods that
                // take parameters, filled from its parameter list.
                var m = t.GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                if (m != null) { m.Invoke(target, null); return true; }
            }
        }
        return false;
    }

    public void Clear() { mCallback = null; target = null; methodName = null; }

    public override bool Equals(object obj)
    {
        // Here a bare callback matches only a delegate built from a callback. NGUI also matches
        // one set by the same target and method name.
        if (obj is Callback cb) return mCallback != null && mCallback.Equals(cb);
        var other = obj as EventDelegate;
        if (other == null) return false;
        if (mCallback != null) return mCallback.Equals(other.mCallback);
        return target == other.target && methodName == other.methodName;
    }

    public override int GetHashCode() { return mCallback != null ? mCallback.GetHashCode() : (methodName ?? "").GetHashCode(); }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        // Null entries are removed here and a callback's exception is not caught. NGUI skips nulls
        // and logs exceptions instead.
        for (int i = 0; i < list.Count; )
        {
            var del = list[i];
            if (del == null) { list.RemoveAt(i); continue; }
            del.Execute();
            if (i >= list.Count) break;
            if (list[i] != del) continue;
            if (del.oneShot) { list.RemoveAt(i); continue; }
            ++i;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list == null) return false;
        foreach (var d in list) if (d != null && d.isValid) return true;
        return false;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        var del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (var d in list) if (d != null && d.Equals(callback)) return d;
        var del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        foreach (var d in list) if (d != null && d.Equals(ev)) return;
        // Adds ev itself and overwrites its oneShot. NGUI adds a new copy made from ev.
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        return false;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(ev)) { list.RemoveAt(i); return true; }
        return false;
    }
}
