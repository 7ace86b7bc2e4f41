using PelneRex.Resonance.Web.Shared.Base;

namespace PelneRex.Resonance.Web.Shared.Queues;

public interface IQueue
{
    /// <summary>
    /// Pushes a message onto this queue.
    /// </summary>
    /// <param name="queueWorkMessage"></param>
    /// <returns></returns>
    Task Push(QueueWorkMessage queueWorkMessage);
}

/// <summary>
/// Describes a single message that needs to be written to the queue.
/// </summary>
public class QueueWorkMessage
{
    public string? MessageBody { get; set; }
    public string? Label { get; set; }
    /// <summary>
    /// Held as text here, whereas VisitorQueueListenerRequest.LockTimeout is a number of hours.
    /// </summary>
    public string? LockTimeout { get; set; }
    public string? PartitionID { get; set; }
}
