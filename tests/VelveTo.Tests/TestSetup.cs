using Xunit;

// The library keeps program-wide state in statics (SystemConfig, the settings file, the event
// broker), so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
