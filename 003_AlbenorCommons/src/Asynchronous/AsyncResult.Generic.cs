/*
 * Typed view over the untyped AsyncResult: the value is stored as object in the base and cast back
 * to TResult on read, and typed callbacks are wrapped into untyped ones that receive this
 * instance.
 */
using System;

namespace Albenor.Commons.Asynchronous
{
    public class AsyncResult<TResult> : AsyncResult, IAsyncResult<TResult>, IPromise<TResult>, ICallbackable<TResult>
    {
        public AsyncResult()
        {
        }

        public new virtual TResult Result
        {
            get
            {
                object result = base.Result;
                // Before a result is set, or after null, this yields default(TResult), e.g. 0 for
                // int.
                return result == null ? default(TResult) : (TResult)result;
            }
        }

        public virtual void SetResult(TResult result, bool commit = true)
        {
            base.SetResult(result, commit);
        }

        public new virtual ICallbackable<TResult> Callbackable()
        {
            return this;
        }

        public virtual void OnCallback(Action<IAsyncResult<TResult>> callback)
        {
            if (callback == null)
                return;
            base.OnCallback(r => callback(this));
        }
    }
}
