using Xunit;

// The program's managers and its database are process-wide singletons: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
