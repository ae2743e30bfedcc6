// The client's managers and the engine stand-in's player loop are process-wide singletons: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
