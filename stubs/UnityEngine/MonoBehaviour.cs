// Stand-in for the Unity engine (UnityEngine.MonoBehaviour): script components, run by the stand-in's player loop.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started, m_registered;

        public bool useGUILayout { get; set; } = true;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!Inactive()) return PlayerLoopRunner.StartCoroutine(this, routine, null);
            return null;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, Lifecycle.NoArg); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            if (Inactive()) return null;
            var routine = Lifecycle.Invoke(this, methodName, value, out bool found) as IEnumerator;
            if (!found) Debug.LogError("Coroutine '" + methodName + "' couldn't be started on " + name);
            return routine == null ? null : PlayerLoopRunner.StartCoroutine(this, routine, methodName);
        }
        // As in Unity: a coroutine does not start on an inactive object.
        bool Inactive()
        {
            if (gameObject != null && gameObject.activeInHierarchy) return false;
            Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
            return true;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public void StopCoroutine(IEnumerator routine) { PlayerLoopRunner.StopCoroutines(this, c => c.Root == routine); }
        public void StopCoroutine(Coroutine routine) { PlayerLoopRunner.StopCoroutines(this, c => c == routine); }
        public void StopCoroutine(string methodName) { PlayerLoopRunner.StopCoroutines(this, c => c.MethodName == methodName); }
        public void StopAllCoroutines() { PlayerLoopRunner.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { PlayerLoopRunner.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoopRunner.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { PlayerLoopRunner.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { PlayerLoopRunner.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return PlayerLoopRunner.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return PlayerLoopRunner.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}
