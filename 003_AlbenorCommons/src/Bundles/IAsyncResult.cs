using System;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// A load that finishes later: its result, or an error text, once IsDone.
    /// </summary>
    public interface IAsyncResult<T>
    {
        T Result { get; }

        string Error { get; }

        bool IsDone { get; }

        float Progress { get; }

        /// <summary>
        /// Runs the callback once the load is done, at once if it already is.
        /// </summary>
        void OnCallback(Action<IAsyncResult<T>> callback);
    }
}
