using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The client's managers and the engine stand-in's player loop are process-wide singletons: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
// The started client (collection "Client") keeps its managers' state, so its tests run after the others.
[assembly: TestCollectionOrderer("ClientLastOrderer", "Client.Tests")]

public class ClientLastOrderer : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
    {
        return testCollections.OrderBy(c => c.DisplayName == "Client" ? 1 : 0).ToList();
    }
}
