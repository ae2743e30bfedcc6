using System;

namespace Albenor.Commons.Asynchronous
{
    public interface ICallbackable
    {
        /// <summary>
        /// Runs the callback once the result is done, at once if it already is.
        /// </summary>
        void OnCallback(Action<IAsyncResult> callback);
    }

    public interface ICallbackable<TResult>
    {
        void OnCallback(Action<IAsyncResult<TResult>> callback);
    }
}
