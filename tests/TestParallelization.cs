// The tests share one WinForms thread and timing-sensitive in-memory devices: run them one class at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
