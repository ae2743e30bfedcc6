using System;

namespace Albenor.Commons.Asynchronous
{
    /// <summary>
    /// The producer's side of an async result. With commit false the value is only stored, and the
    /// result becomes done (and its callbacks run) when Commit is called, e.g. from the main thread.
    /// </summary>
    public interface IPromise
    {
        bool IsDone { get; }

        void SetResult(object result = null, bool commit = true);

        void SetException(Exception exception, bool commit = true);

        void SetException(string error, bool commit = true);

        void Commit();
    }

    public interface IPromise<TResult> : IPromise
    {
        void SetResult(TResult result, bool commit = true);
    }
}
