using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

/// <summary>
/// Producer/consumer seam: a bounded <see cref="EventBatcher{T}"/> drained on a
/// background task against a <c>publishBatch</c> delegate, so callers write events
/// into a bounded channel that's concurrently drained out. Writes are
/// abandonment-safe — they throw <see cref="OperationCanceledException"/> once the
/// draining consumer finishes or faults, so producers stop instead of writing into
/// a channel no one reads.
/// </summary>
internal sealed class PublishPipeline<T> : IDisposable
{
    private PublishPipeline(
        EventBatcher<T> batcher,
        Task drain,
        CancellationTokenSource stopWriting,
        CancellationToken cancellationToken)
    {
        Batcher = batcher;
        Drain = drain;
        StopWriting = stopWriting;
        CancellationToken = cancellationToken;
    }

    private EventBatcher<T> Batcher { get; }
    private Task Drain { get; }
    private CancellationTokenSource StopWriting { get; }
    private CancellationToken CancellationToken { get; }

    public static PublishPipeline<T> Start(
        Func<List<T>, Task> publishBatch,
        int batchSize,
        CancellationToken cancellationToken)
    {
        var batcher = new EventBatcher<T>(batchSize);
        // This token is linked to the caller's token, so writes also stop when the caller cancels,
        // not only when the drain ends.
        var stopWriting = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        var drain = Task.Run(() => batcher.RunAsync(publishBatch, cancellationToken), cancellationToken);
        // The continuation runs on any drain outcome: completion, fault or cancellation. It
        // cancels pending writes, so a producer blocked on a full channel is released instead of
        // waiting forever.
        drain.ContinueWith(
            _ => stopWriting.Cancel(),
            CancellationToken.None,
            TaskContinuationOptions.ExecuteSynchronously,
            TaskScheduler.Default);
        return new PublishPipeline<T>(batcher, drain, stopWriting, cancellationToken);
    }

    /// <summary>Writes an item, throwing <see cref="OperationCanceledException"/> if the consumer stops (abandonment-safe against the bounded channel).</summary>
    public ValueTask WriteAsync(T item) =>
        Batcher.Writer.WriteAsync(item, StopWriting.Token);

    public async Task CompleteAsync()
    {
        // Completing the writer lets the batcher flush remaining items and end. Without it,
        // awaiting Drain would not return.
        Batcher.Writer.TryComplete();
        try
        {
            await Drain;
        }
        catch (OperationCanceledException) when (CancellationToken.IsCancellationRequested)
        {
        }
    }

    /// <summary>
    /// This does not await or stop the drain task. Call CompleteAsync first, or the continuation
    /// may cancel a disposed source.
    /// </summary>
    public void Dispose() => StopWriting.Dispose();
}
