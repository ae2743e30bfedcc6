/*
 * Runs a coroutine routine without the caller picking its host.
 */
using System.Collections;

namespace Albenor.Commons.Execution
{
    public interface ITaskExecutor
    {
        void Execute(IEnumerator routine);
    }
}
