/*
 * Describes how one batcher run ended, with its item and batch counts, batch-size extremes and
 * exit reason.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

/// <summary>
/// SmallestBatchSize stays 0 only when the run processed no batch.
/// </summary>
public sealed record BatcherRunSummary(
    long ItemsProcessed,
    long BatchesProcessed,
    int LargestBatchSize,
    int SmallestBatchSize,
    BatcherExitReason ExitReason);

public abstract record BatcherExitReason
{
    private BatcherExitReason()
    {
    }

    public sealed record Cancelled : BatcherExitReason;
    public sealed record ChannelCompleted : BatcherExitReason;
}
