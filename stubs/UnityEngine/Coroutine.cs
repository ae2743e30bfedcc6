// Stand-in for the Unity engine (Coroutine and the yield instructions): stepped by the stand-in's player loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Root;
        internal string MethodName;
        internal readonly Stack<IEnumerator> Stack = new Stack<IEnumerator>();
        internal object Waiting;
        internal int ResumeFrame;
        internal float ResumeTime;
        internal bool Done;

        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_until;
        public WaitForSecondsRealtime(float time) { m_until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_until; } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitUntil(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return !m_predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_predicate;
        public WaitWhile(Func<bool> predicate) { m_predicate = predicate; }
        public override bool keepWaiting { get { return m_predicate(); } }
    }
}
