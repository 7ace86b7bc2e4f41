namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Sqs;

using System.Threading;

/// <summary>
/// Per-SQS-message fan-in state. Counts the message's lines as each one
/// completes and reports when the last line is done, so the SQS message
/// can be acknowledged once.
/// </summary>
public sealed class SqsEnvelopeAck
{
    public SqsEnvelopeAck(SqsMessageHandle handle, int totalLines)
    {
        this.Handle = handle;
        this.TotalLines = totalLines;
    }

    public SqsMessageHandle Handle { get; }

    public int TotalLines { get; }

    private int completed;

    /// <summary>
    /// Call once per finished line; extra calls push the count past TotalLines and never report
    /// true again.
    /// </summary>
    public bool MarkLineComplete()
    {
        // Only the call that brings the count exactly to TotalLines gets true, so the message is
        // acknowledged once even when lines finish on different threads. With TotalLines of zero
        // or less this never returns true.
        return Interlocked.Increment(ref this.completed) == this.TotalLines;
    }
}
