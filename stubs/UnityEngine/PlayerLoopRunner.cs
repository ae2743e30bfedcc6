// Stand-in for the Unity engine: the player loop that the host program (stubs/Player, tests) drives, one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoopRunner
    {
        sealed class PendingInvoke
        {
            public MonoBehaviour Target;
            public string Method;
            public float Time;
            public float Rate;
        }

        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<PendingInvoke> s_invokes = new List<PendingInvoke>();
        static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<Action> s_frameActions = new List<Action>();

        /// <summary>Set by Application.Quit; Run stops at the end of the frame.</summary>
        public static bool QuitRequested { get; internal set; }

        internal static void Register(MonoBehaviour mb) { if (!mb.m_registered) { mb.m_registered = true; s_behaviours.Add(mb); } }

        /// <summary>An action the loop calls once a frame, before Update (asynchronous operations, loading).</summary>
        internal static void EachFrame(Action action) { s_frameActions.Add(action); }
        internal static void RemoveEachFrame(Action action) { s_frameActions.Remove(action); }

        /// <summary>An action the loop calls once, at the start of the next frame.</summary>
        internal static void NextFrame(Action action)
        {
            Action once = null;
            once = () => { s_frameActions.Remove(once); action(); };
            s_frameActions.Add(once);
        }

        /// <summary>Runs frames, about 30 a second, until maxFrames have run or the frame in which Application.Quit was called has ended.</summary>
        public static void Run(int maxFrames)
        {
            for (int i = 0; i < maxFrames && !s_quitSent; i++)
            {
                float started = Time.realtimeSinceStartup;
                Frame();
                int wait = (int)((Time.FrameStep - (Time.realtimeSinceStartup - started)) * 1000f);
                if (wait > 0 && !QuitRequested) Thread.Sleep(wait);
            }
        }

        /// <summary>One frame: pending Starts, Update, coroutines, Invokes, LateUpdate, end-of-frame coroutines, destroys; then Time advances.</summary>
        public static void Frame()
        {
            foreach (Action a in s_frameActions.ToArray()) Guard(a);
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (!mb.m_started && Runs(mb)) { mb.m_started = true; Lifecycle.Call(mb, "Start", Lifecycle.NoArg); }
            // Called exactly once per frame, just before Update. Unity calls FixedUpdate at its
            // fixed timestep, so it may run zero, one or several times in a frame.
            Message("FixedUpdate");
            Message("Update");
            StepCoroutines(false);
            RunInvokes();
            Message("LateUpdate");
            StepCoroutines(true);
            RunDestroyQueue();
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
            if (QuitRequested && !s_quitSent)
            {
                s_quitSent = true;
                Broadcast("OnApplicationQuit", Lifecycle.NoArg);
            }
            Time.Advance();
        }

        static bool s_quitSent;

        /// <summary>Sends a message to every live script whose object is active (OnApplicationQuit, OnLevelWasLoaded).</summary>
        internal static void Broadcast(string name, object arg)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (!mb.m_destroyed && mb.m_awoken && mb.gameObject.activeInHierarchy) Lifecycle.Call(mb, name, arg);
        }

        /// <summary>Destroys every object, clears the loop and resets Time (for tests that start the program several times).</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_live.ToArray())
                if (!go.m_destroyed && ReferenceEquals(go.transform.parent, null)) DestroyNow(go);
            GameObject.s_live.Clear();
            s_behaviours.Clear();
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroyQueue.Clear();
            s_frameActions.Clear();
            QuitRequested = false;
            s_quitSent = false;
            Resources.Reset();
            PlayerPrefs.Reset();
            Time.Reset();
        }

        static bool Runs(MonoBehaviour mb) { return !mb.m_destroyed && mb.m_awoken && mb.isActiveAndEnabled; }

        static void Message(string name)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.m_started && Runs(mb) && Lifecycle.Find(mb.GetType(), name) != null) Lifecycle.Call(mb, name, Lifecycle.NoArg);
        }

        static void Guard(Action a)
        {
            try { a(); } catch (Exception e) { Debug.LogException(e); }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { Owner = owner, Root = routine, MethodName = methodName };
            c.Stack.Push(routine);
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
                if (ReferenceEquals(c.Owner, owner) && which(c)) { c.Done = true; s_coroutines.Remove(c); }
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.Done) continue;
                if (c.Owner.m_destroyed) { c.Done = true; continue; }
                if ((c.Waiting is WaitForEndOfFrame) != endOfFrame) continue;
                if (Ready(c)) Step(c);
            }
            s_coroutines.RemoveAll(c => c.Done);
        }

        static bool Ready(Coroutine c)
        {
            object w = c.Waiting;
            // WaitForFixedUpdate resumes like a plain null yield, on the next frame after Update.
            // Unity resumes it after the next FixedUpdate.
            if (w == null || w is WaitForEndOfFrame || w is WaitForFixedUpdate) return Time.frameCount >= c.ResumeFrame;
            if (w is WaitForSeconds) return Time.time >= c.ResumeTime;
            if (w is Coroutine inner) return inner.Done;
            if (w is AsyncOperation op) return op.isDone;
            if (w is CustomYieldInstruction y) return !y.keepWaiting;
            return Time.frameCount >= c.ResumeFrame;
        }

        static void Step(Coroutine c)
        {
            c.Waiting = null;
            while (c.Stack.Count > 0)
            {
                IEnumerator top = c.Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); moved = false; c.Stack.Clear(); break; }
                if (c.Done) return;
                if (!moved) { c.Stack.Pop(); continue; }
                object current = top.Current;
                if (current is IEnumerator nested && !(current is CustomYieldInstruction)) { c.Stack.Push(nested); continue; }
                c.Waiting = current;
                c.ResumeFrame = Time.frameCount + (current is WaitForEndOfFrame ? 0 : 1);
                if (current is WaitForSeconds s) c.ResumeTime = Time.time + s.Seconds;
                return;
            }
            c.Done = true;
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
        {
            s_invokes.Add(new PendingInvoke { Target = target, Method = method, Time = UnityEngine.Time.time + time, Rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            s_invokes.RemoveAll(i => ReferenceEquals(i.Target, target) && (method == null || i.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            return s_invokes.Exists(i => ReferenceEquals(i.Target, target) && (method == null || i.Method == method));
        }

        static void RunInvokes()
        {
            foreach (PendingInvoke i in s_invokes.ToArray())
            {
                if (i.Target.m_destroyed) { s_invokes.Remove(i); continue; }
                if (i.Time > Time.time || !s_invokes.Contains(i)) continue;
                if (i.Rate < 0f) s_invokes.Remove(i);
                else i.Time += Math.Max(i.Rate, Time.deltaTime);
                if (i.Target.gameObject.activeInHierarchy) Lifecycle.Call(i.Target, i.Method, Lifecycle.NoArg);
            }
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroyQueue()
        {
            foreach (var entry in s_destroyQueue.ToArray())
            {
                if (entry.Value > Time.time) continue;
                s_destroyQueue.Remove(entry);
                if (!entry.Key.m_destroyed) DestroyNow(entry.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Disable(go);
                DestroyTree(go);
                go.transform.DetachRaw();
            }
            else if (obj is Component c)
            {
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                if (c is MonoBehaviour mb) Unload(mb, mb.isActiveAndEnabled);
                c.gameObject.m_components.Remove(c);
                c.m_destroyed = true;
            }
            else obj.m_destroyed = true;
        }

        static void Disable(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb && mb.m_enabled && !mb.m_destroyed) Lifecycle.Call(mb, "OnDisable", Lifecycle.NoArg);
            foreach (Transform t in go.transform.m_children.ToArray()) if (t.gameObject.activeInHierarchy) Disable(t.gameObject);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform t in go.transform.m_children.ToArray()) DestroyTree(t.gameObject);
            // Every OnDestroy runs before any component of the object counts as destroyed: one may still read its siblings.
            Component[] components = go.m_components.ToArray();
            foreach (Component c in components)
                if (c is MonoBehaviour mb) Unload(mb, false);
            foreach (Component c in components) c.m_destroyed = true;
            go.m_destroyed = true;
            GameObject.s_live.Remove(go);
        }

        static void Unload(MonoBehaviour mb, bool disable)
        {
            if (disable) Lifecycle.Call(mb, "OnDisable", Lifecycle.NoArg);
            StopCoroutines(mb, c => true);
            CancelInvoke(mb, null);
            if (mb.m_awoken) Lifecycle.Call(mb, "OnDestroy", Lifecycle.NoArg);
        }
    }
}
