using System;
using System.Collections;
using UnityEngine;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// A load result that its producer fills in: set Result and Error, set IsDone, then
    /// RaiseOnCallback. As an IEnumerator it keeps a coroutine waiting until IsDone.
    /// </summary>
    public class AsyncResult<T> : IAsyncResult<T>, IEnumerator
    {
        private Action<IAsyncResult<T>> callback;
        private T result;
        private string error;
        private bool done;

        public AsyncResult()
        {
        }

        /// <summary>
        /// A result that is done at once, e.g. a cached asset or a failure found before loading.
        /// </summary>
        public AsyncResult(T result, string error)
        {
            this.result = result;
            this.error = error;
            this.done = true;
        }

        public virtual T Result
        {
            get { return result; }
            set { result = value; }
        }

        public virtual string Error
        {
            get { return error; }
            set { error = value; }
        }

        public virtual bool IsDone
        {
            get { return done; }
            set { done = value; }
        }

        public virtual float Progress
        {
            get { return IsDone ? 1f : 0f; }
        }

        public virtual void OnCallback(Action<IAsyncResult<T>> callback)
        {
            if (callback == null)
                return;
            if (!IsDone)
            {
                this.callback += callback;
                return;
            }
            Invoke(callback);
        }

        /// <summary>
        /// Runs and clears the waiting callbacks, each once.
        /// </summary>
        public virtual void RaiseOnCallback()
        {
            Action<IAsyncResult<T>> handlers = callback;
            callback = null;
            if (handlers != null)
                Invoke(handlers);
        }

        private void Invoke(Action<IAsyncResult<T>> handlers)
        {
            foreach (Action<IAsyncResult<T>> handler in handlers.GetInvocationList())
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

        /// <summary>
        /// Linear interpolation, clamped to t in [0, 1].
        /// </summary>
        protected float Lerp(float from, float to, float t)
        {
            return from + (to - from) * Mathf.Clamp01(t);
        }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return !IsDone;
        }

        public void Reset()
        {
        }
    }
}
