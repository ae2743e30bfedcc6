namespace Albenor.Commons.Asynchronous
{
    public interface ISynchronizable
    {
        /// <summary>
        /// Blocks the calling thread until the result is done and returns it; throws the result's
        /// exception, or a TimeoutException after millisecondsTimeout (0 or less waits forever).
        /// </summary>
        object WaitForResult(int millisecondsTimeout = 0);
    }
}
