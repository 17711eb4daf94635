// Windows Forms under Mono takes one UI thread at a time: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
