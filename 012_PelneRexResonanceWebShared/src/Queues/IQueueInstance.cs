namespace PelneRex.Resonance.Web.Shared.Queues;

/// <summary>
/// Why a message was dead-lettered: it timed out or failed processing.
/// </summary>
public enum DeadLetterTypes
{
    Timeout,
    ProcessError
}

/// <summary>
/// Describes an instance of a queue.
/// </summary>
public partial interface IQueueInstance
{
    /// <summary>
    /// Instructs the queue threading model to stop accepting new messages and complete all work currently in the queue.
    /// This method will block until all work is complete.
    /// </summary>
    void Stop();
}
