using Xunit;

// Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
