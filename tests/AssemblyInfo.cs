// The app keeps process-wide state (one database, one server address, one UI thread), so the
// test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
