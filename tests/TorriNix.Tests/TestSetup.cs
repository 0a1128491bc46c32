using Xunit;

// The parts keep their settings in AppDomain data and in the user's folders, shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
