using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Albenor.Commons.Asynchronous;
using UnityEngine;
using IAsyncResult = Albenor.Commons.Asynchronous.IAsyncResult;

namespace Albenor.Commons.Execution
{
    /// <summary>
    /// Runs work on coroutines of a hidden host object, on background threads, or hands it to the
    /// main thread, where the host's Update drains the queue.
    /// </summary>
    public class Executors
    {
        private static readonly object syncLock = new object();
        private static MainThreadExecutor executor;
        private static Thread mainThread;

        /// <summary>
        /// Called once from the main thread at start-up: creates the host object that runs the
        /// coroutines and the main-thread queue. dontDestroy keeps it across scene loads;
        /// useFixedUpdate also drains the queue in FixedUpdate.
        /// </summary>
        public static void Create(bool dontDestroy = true, bool useFixedUpdate = false)
        {
            lock (syncLock)
            {
                if (executor != null)
                    return;
                mainThread = Thread.CurrentThread;
                GameObject go = new GameObject("MainThreadExecutor");
                executor = go.AddComponent<MainThreadExecutor>();
                executor.useFixedUpdate = useFixedUpdate;
                if (dontDestroy)
                    UnityEngine.Object.DontDestroyOnLoad(go);
            }
        }

        public static bool IsMainThread
        {
            get { return mainThread == null || Thread.CurrentThread == mainThread; }
        }

        private static MainThreadExecutor Executor
        {
            get
            {
                if (executor == null)
                    Create();
                return executor;
            }
        }

        /// <summary>
        /// Runs the action on the main thread: at once when called there, otherwise queued for the
        /// next Update; with waitForExecution the calling thread blocks until it has run.
        /// </summary>
        public static void RunOnMainThread(Action action, bool waitForExecution = false)
        {
            if (IsMainThread)
            {
                action();
                return;
            }
            if (!waitForExecution)
            {
                Executor.Enqueue(action);
                return;
            }
            AsyncResult result = new AsyncResult();
            Executor.Enqueue(() =>
            {
                try
                {
                    action();
                    result.SetResult();
                }
                catch (Exception e)
                {
                    result.SetException(e);
                }
            });
            result.Synchronized().WaitForResult();
        }

        /// <summary>
        /// Starts the routine on the host; the result is done when the routine ends, and Cancel
        /// stops it at its next step.
        /// </summary>
        public static IAsyncResult RunOnCoroutine(IEnumerator routine)
        {
            AsyncResult result = new AsyncResult();
            Executor.StartCoroutine(DoRunOnCoroutine(routine, result));
            return result;
        }

        public static void RunOnCoroutineNoReturn(IEnumerator routine)
        {
            Executor.StartCoroutine(routine);
        }

        private static IEnumerator DoRunOnCoroutine(IEnumerator routine, AsyncResult result)
        {
            Stack<IEnumerator> stack = new Stack<IEnumerator>();
            stack.Push(routine);
            while (stack.Count > 0)
            {
                if (result.IsCancelled)
                    yield break;
                IEnumerator current = stack.Peek();
                bool next;
                try
                {
                    next = current.MoveNext();
                }
                catch (Exception e)
                {
                    result.SetException(e);
                    yield break;
                }
                if (!next)
                {
                    stack.Pop();
                    continue;
                }
                // Nested routines are stepped here, so a cancel stops them too.
                if (current.Current is IEnumerator)
                    stack.Push((IEnumerator)current.Current);
                else
                    yield return current.Current;
            }
            result.SetResult();
        }

        /// <summary>
        /// Runs the action on a new background thread; the result is done when it returns.
        /// </summary>
        public static IAsyncResult RunAsync(Action action)
        {
            AsyncResult result = new AsyncResult();
            StartThread(() =>
            {
                try
                {
                    action();
                    result.SetResult();
                }
                catch (Exception e)
                {
                    result.SetException(e);
                }
            });
            return result;
        }

        /// <summary>
        /// Runs the action on a new background thread; the action completes the promise itself.
        /// </summary>
        public static IAsyncResult RunAsync(Action<IPromise> action)
        {
            AsyncResult result = new AsyncResult();
            StartThread(() =>
            {
                try
                {
                    action(result);
                }
                catch (Exception e)
                {
                    result.SetException(e);
                }
            });
            return result;
        }

        private static void StartThread(ThreadStart start)
        {
            // A thread of its own (not the pool): long loops and Thread.Abort run on these.
            Thread thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
