/*
 * Interface for the results a queue-reading worker fills, with its queue error and batch-limit
 * flag.
 */
namespace PelneRex.Resonance.Tasks
{
    using System;

    public interface IQueueTaskResults
    {
        bool HasResults { get; }

        Exception QueueException { get; set; }

        bool IsBatchLimitHit { get; set; }
    }
}
