/*
 * Completion object shared between threads, with every state change under _lock and completion in
 * two steps. ready means a value or exception is stored and later sets are ignored; done means
 * Commit has run. Commit wakes WaitForResult callers with PulseAll and runs the callbacks gathered
 * by OnCallback outside the lock, each once. Callbacks added after done run at once on the adding
 * thread, and coroutines can poll IsDone through WaitForDone.
 */
using System;
using System.Collections;
using System.Threading;
using UnityEngine;

namespace Albenor.Commons.Asynchronous
{
    /// <summary>
    /// An async result that is also its own promise. Setting a value with commit false leaves it
    /// pending until Commit, so a worker thread can hand the completion to the main thread.
    /// </summary>
    public class AsyncResult : IAsyncResult, IPromise, ICallbackable, ISynchronizable
    {
        protected readonly object _lock = new object();
        private bool done;
        /// <summary>
        /// Can be true while done is false, when a value was set with commit false and Commit
        /// hasn't run yet.
        /// </summary>
        private bool ready;
        private bool cancelled;
        private object result;
        private Exception exception;
        /// <summary>
        /// Multicast delegate of waiting handlers; Commit takes and clears it so each runs once.
        /// </summary>
        private Action<IAsyncResult> callback;

        public AsyncResult()
        {
        }

        public virtual object Result
        {
            get { return result; }
        }

        public virtual Exception Exception
        {
            get { return exception; }
        }

        public virtual bool IsDone
        {
            get { return done; }
        }

        public virtual bool IsCancelled
        {
            get { return cancelled; }
        }

        public virtual void SetResult(object result = null, bool commit = true)
        {
            lock (_lock)
            {
                // The first set wins: any later SetResult or SetException is ignored silently,
                // even before Commit.
                if (done || ready)
                    return;
                this.result = result;
                ready = true;
            }
            // Commit runs outside the lock, so callbacks don't run while it is held.
            if (commit)
                Commit();
        }

        public virtual void SetException(Exception exception, bool commit = true)
        {
            lock (_lock)
            {
                if (done || ready)
                    return;
                this.exception = exception;
                ready = true;
            }
            if (commit)
                Commit();
        }

        public virtual void SetException(string error, bool commit = true)
        {
            SetException(new Exception(error), commit);
        }

        /// <summary>
        /// Marks the result done, wakes threads waiting in WaitForResult and runs the callbacks once.
        /// </summary>
        public virtual void Commit()
        {
            Action<IAsyncResult> handlers;
            lock (_lock)
            {
                if (done)
                    return;
                // Commit also works without a prior set, leaving both Result and Exception null.
                ready = true;
                done = true;
                handlers = callback;
                callback = null;
                // Wakes every thread blocked in Monitor.Wait inside WaitForResult; it must be
                // called while holding _lock.
                Monitor.PulseAll(_lock);
            }
            RaiseOnCallback(handlers);
        }

        /// <summary>
        /// A cancelled result is done at once with an OperationCanceledException.
        /// </summary>
        public virtual bool Cancel()
        {
            lock (_lock)
            {
                // A result already set, even uncommitted, can't be cancelled.
                if (done || ready)
                    return false;
                cancelled = true;
            }
            // Completes through the normal exception path, so waiters get an
            // OperationCanceledException and callbacks see IsCancelled true.
            SetException(new OperationCanceledException(), true);
            return true;
        }

        protected virtual void RaiseOnCallback(Action<IAsyncResult> handlers)
        {
            if (handlers == null)
                return;
            // Each handler is called on its own, so a throwing one only logs a warning and the
            // rest still run.
            foreach (Action<IAsyncResult> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(this);
                }
                catch (Exception e)
                {
                    Debug.LogWarningFormat("AsyncResult callback error:{0}", e);
                }
            }
        }

        public virtual ICallbackable Callbackable()
        {
            return this;
        }

        public virtual void OnCallback(Action<IAsyncResult> callback)
        {
            if (callback == null)
                return;
            lock (_lock)
            {
                // Checked under the lock so a handler can't be added after Commit has taken the
                // list; if already done it runs here, outside the lock.
                if (!done)
                {
                    this.callback += callback;
                    return;
                }
            }
            RaiseOnCallback(callback);
        }

        public virtual ISynchronizable Synchronized()
        {
            return this;
        }

        public virtual object WaitForResult(int millisecondsTimeout = 0)
        {
            lock (_lock)
            {
                if (!done)
                {
                    if (millisecondsTimeout > 0)
                    {
                        DateTime end = DateTime.UtcNow.AddMilliseconds(millisecondsTimeout);
                        while (!done)
                        {
                            // Recomputed on each pass because Wait can return early; with a 500 ms
                            // timeout and 200 ms gone, it waits 300 more.
                            int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                            if (left <= 0 || !Monitor.Wait(_lock, left) && !done)
                                throw new TimeoutException();
                        }
                    }
                    else
                    {
                        // A timeout of 0 or less waits without limit.
                        while (!done)
                            Monitor.Wait(_lock);
                    }
                }
            }
            // A stored exception, including the one from Cancel, is rethrown to the waiter.
            if (Exception != null)
                throw Exception;
            return Result;
        }

        public virtual object WaitForDone()
        {
            return DoWaitForDone();
        }

        private IEnumerator DoWaitForDone()
        {
            // Checks once per frame when Unity's coroutine scheduler runs it.
            while (!IsDone)
                yield return null;
        }
    }
}
