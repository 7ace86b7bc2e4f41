using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// Advances the per-execution resume marker past a range of idempotency-bearing row ids — only once every one of
/// those rows has been handed to the publisher. A range is added to <see cref="Pending"/> as the batch is
/// published, and written back through <see cref="ISendProgressStore.MarkProcessedAsync"/>.
/// </summary>
/// <remarks>
/// THROTTLED: a write at most every <see cref="MarkIntervalMs"/> (and once at the end via
/// <see cref="FlushAsync"/>), not per batch. Each write is awaited, and a failed write is logged and leaves
/// <see cref="Written"/> where it was.
/// </remarks>
public sealed class SendResumeMarker
{
    /// <summary>
    /// The default cadence for writing the marker back. Picked so a resume re-reads at most a few seconds of
    /// already-handled rows, while a large segment does not pay a store round trip per batch.
    /// </summary>
    public const long DefaultMarkIntervalMs = 5000;

    /// <summary>
    /// Started at construction, so the first write cannot happen until one interval has passed
    /// since the marker was created, even if the first batch is large.
    /// </summary>
    private Stopwatch SinceLastMark { get; } = Stopwatch.StartNew();

    public SendResumeMarker(ISendSmsPublisher publisher, ISendProgressStore progressStore, Guid clientId, int channelExecutionId, int pass, CancellationToken cancellationToken, long markIntervalMs = DefaultMarkIntervalMs)
    {
        this.Publisher = publisher;
        this.ProgressStore = progressStore;
        this.ClientId = clientId;
        this.ChannelExecutionId = channelExecutionId;
        this.Pass = pass;
        this.CancellationToken = cancellationToken;
        this.MarkIntervalMs = markIntervalMs;
    }

    /// <summary>
    /// The highest resume id covered by a batch handed to the publisher — not necessarily written yet.
    /// </summary>
    public long Pending { get; private set; } = 0;

    /// <summary>
    /// The highest resume id confirmed written to the progress store.
    /// </summary>
    public long Written { get; private set; } = 0;

    ISendSmsPublisher Publisher { get; }
    ISendProgressStore ProgressStore { get; }
    Guid ClientId { get; }
    int ChannelExecutionId { get; }
    int Pass { get; }
    CancellationToken CancellationToken { get; }
    long MarkIntervalMs { get; }

    /// <summary>
    /// Publishes a batch and folds it into the pending range, writing the marker back when there is anything new
    /// past the write cadence. <paramref name="batch"/> carries each event's resume id inside its
    /// <see cref="SmsSendEvent.IdempotencyKey"/>, so the marker can never drift from what was actually published.
    /// </summary>
    public async Task PublishAndAdvanceAsync(List<SmsSendEvent> batch)
    {
        // Publish first. If this throws, the batch is neither pending nor marked — the right outcome, since nothing
        // in it may be skipped on resume.
        await this.Publisher.PublishAsync(batch, this.CancellationToken);

        // Events without a parsable main-form key, such as realtime, test or seed keys, contribute
        // 0 and so never move the marker; a batch made only of those leaves Pending unchanged.
        long batchMax = MaxRpContactId(batch);
        // Pending only ever rises. A batch whose ids are all below an earlier batch's cannot pull
        // the marker back, so ids are assumed to be published in ascending order.
        if (batchMax > this.Pending)
        {
            this.Pending = batchMax;
        }

        // Nothing new since the last successful write; skipping here keeps the timer from being
        // restarted by a write that would change nothing.
        if (this.Pending <= this.Written)
        {
            return;
        }

        // With the default 5000 ms, batches published 1 s apart produce a write on roughly every
        // fifth batch; the batches between ride along in the next write.
        if (this.SinceLastMark.ElapsedMilliseconds < this.MarkIntervalMs)
        {
            return;
        }

        await WriteAsync(this.CancellationToken);
    }

    /// <summary>
    /// Writes any pending range not yet written, regardless of the write cadence.
    /// </summary>
    public async Task FlushAsync()
    {
        // After a failed write Written stays behind Pending, so the flush retries the whole
        // pending range.
        if (this.Pending <= this.Written)
        {
            return;
        }

        // Not the execution's own token: the throttled writes in PublishAndAdvanceAsync run on the execution token,
        // and this final write must still land if that token is cancelled.
        await WriteAsync(CancellationToken.None);
    }

    /// <summary>
    /// The highest contact id parsed from the idempotency keys in <paramref name="batch"/>, 0 when no event carries one.
    /// </summary>
    public static long MaxRpContactId(IReadOnlyList<SmsSendEvent> batch)
    {
        // Starts at 0 so an empty batch, or one with no usable ids, reports 0, which never exceeds
        // Pending.
        long max = 0;
        foreach (SmsSendEvent item in batch)
        {
            // A key whose contact id is not a valid long is skipped rather than failing the batch.
            if (IdempotencyKey.Parse(item.IdempotencyKey) is ParseIdempotencyKeyResult.Main parsed
                && long.TryParse(parsed.Key.RpContactId, out long rpContactId)
                && rpContactId > max)
            {
                max = rpContactId;
            }
        }

        return max;
    }

    async Task WriteAsync(CancellationToken cancellationToken)
    {
        // Restarted before the call, so a failing store is retried no sooner than one interval
        // later rather than on every batch.
        this.SinceLastMark.Restart();
        // Captured up front so Written records exactly the value sent to the store.
        long mark = this.Pending;
        try
        {
            await ProgressStore.MarkProcessedAsync(ClientId, ChannelExecutionId, Pass, mark, cancellationToken);
            this.Written = mark;
        }
        catch (Exception ex)
        {
            // Swallowed so a failed progress write never stops the send; the cost is that a resume
            // may re-read rows up to the last written mark.
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }
}
