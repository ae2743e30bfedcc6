using System;

namespace Albenor.Commons.Asynchronous
{
    /// <summary>
    /// The outcome of work that finishes later: its result or exception once IsDone.
    /// </summary>
    public interface IAsyncResult
    {
        object Result { get; }

        Exception Exception { get; }

        bool IsDone { get; }

        bool IsCancelled { get; }

        /// <summary>
        /// Stops the work if it has not finished; returns false when it already has.
        /// </summary>
        bool Cancel();

        ICallbackable Callbackable();

        ISynchronizable Synchronized();

        /// <summary>
        /// An object to yield from a coroutine; the coroutine resumes once IsDone.
        /// </summary>
        object WaitForDone();
    }

    public interface IAsyncResult<TResult> : IAsyncResult
    {
        new TResult Result { get; }

        new ICallbackable<TResult> Callbackable();
    }
}
