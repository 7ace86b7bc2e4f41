namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.EventHub;

using global::Azure.Messaging.EventHubs.Processor;

/// <summary>
/// Tracks completion of an Event Hub envelope across all its JSON-lines events.
/// The last event to complete calls <see cref="ProcessEventArgs.UpdateCheckpointAsync"/>.
/// </summary>
public sealed class EventHubEnvelopeAck
{
    /// <summary>
    /// Updated only through Interlocked, so lines finishing on different threads each get a
    /// distinct count.
    /// </summary>
    private int completed;

    public EventHubEnvelopeAck(ProcessEventArgs args, int totalLines)
    {
        this.Args = args;
        this.TotalLines = totalLines;
    }

    public ProcessEventArgs Args { get; }

    public int TotalLines { get; }

    /// <summary>Returns true if this is the last event to complete for this envelope.</summary>
    public bool MarkLineComplete() => Interlocked.Increment(ref this.completed) == this.TotalLines;
}
