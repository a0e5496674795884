// The tests share the working directory, PRINTSPOOL and the programs' static state.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
