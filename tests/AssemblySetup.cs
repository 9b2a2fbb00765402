using Xunit;

// The tests drive Windows Forms controls, which share one UI state: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
