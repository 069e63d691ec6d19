using Xunit;

// Declarations is process-wide static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
