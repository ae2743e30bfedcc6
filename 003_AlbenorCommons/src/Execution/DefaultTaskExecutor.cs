using System.Collections;

namespace Albenor.Commons.Execution
{
    /// <summary>
    /// Runs each routine as a coroutine of the Executors host.
    /// </summary>
    public class DefaultTaskExecutor : ITaskExecutor
    {
        public void Execute(IEnumerator routine)
        {
            Executors.RunOnCoroutineNoReturn(routine);
        }
    }
}
