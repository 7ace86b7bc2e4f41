using System;

namespace PelneRex.Shared.DataModels.Cluster
{
    /// <summary>
    /// The last offset read from one queue partition (table op_QueuePartitionCheckpoints), keyed by
    /// the partition's lock name, and the machine that stored it.
    /// </summary>
    public class OpQueuePartitionCheckpoint
    {
        public string PartitionKey { get; set; }
        public string ServiceName { get; set; }
        public string OffsetPosition { get; set; }
        public DateTime LastUpdated { get; set; }
    }
}
