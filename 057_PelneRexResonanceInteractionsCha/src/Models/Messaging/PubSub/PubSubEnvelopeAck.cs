namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.PubSub;

using System.Threading;

/// <summary>
/// Per-Pub/Sub-message fan-in state. Counts the message's lines as each one
/// completes and reports when the last line is done, so the Pub/Sub message
/// can be acknowledged once.
/// </summary>
public sealed class PubSubEnvelopeAck
{
    public PubSubEnvelopeAck(PubSubMessageHandle handle, int totalLines)
    {
        this.Handle = handle;
        this.TotalLines = totalLines;
    }

    public PubSubMessageHandle Handle { get; }

    public int TotalLines { get; }

    private int completed;

    /// <summary>
    /// Call once per finished line; calls beyond TotalLines never return true.
    /// </summary>
    public bool MarkLineComplete()
    {
        // Only the call that reaches TotalLines exactly returns true, giving a single
        // acknowledgement across threads; a total of zero or less never completes.
        return Interlocked.Increment(ref this.completed) == this.TotalLines;
    }
}
