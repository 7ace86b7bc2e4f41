/*
 * Holds a queue path, queue function and label as settable values.
 */
namespace PelneRex.Resonance.Web.Shared.Queues;

public class InitializationArgs
{
    public string? QueuePath { get; set; }

    public QueueFunction Function { get; set; }

    public string? QueueLabel { get; set; }
}
