using Xunit;

// The session settings live in the AppDomain, which every test shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
