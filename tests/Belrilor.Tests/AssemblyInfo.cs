using Xunit;

// The CANopen tests share the one virtual CAN bus, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
