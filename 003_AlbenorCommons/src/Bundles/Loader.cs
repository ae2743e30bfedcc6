using System.Collections;

namespace Albenor.Commons.Bundles
{
    /// <summary>
    /// A load that runs as a coroutine.
    /// </summary>
    public interface Loader
    {
        IEnumerator Load();
    }
}
