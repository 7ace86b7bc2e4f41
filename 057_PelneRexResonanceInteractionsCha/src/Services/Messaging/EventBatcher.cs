using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

public sealed class EventBatcher<T>
{
    private const int DefaultMaxBatchSize = 128;
    private static readonly TimeSpan BatchTimeout = TimeSpan.FromMilliseconds(500);
    public const int InboxWriteBatchSize = 10000;

    public EventBatcher(int maxBatchSize = DefaultMaxBatchSize)
    {
        BatchSize = maxBatchSize;

        // Bounded so a stalled consumer applies back-pressure all the way back to webhook and consumer ingress
        // instead of accumulating unbounded in memory. Sized to fit comfortably while the batcher task batches
        // up to BatchTimeout (~500ms) worth of inbound work, which on busy systems is proportionally larger.
        var capacity = Math.Max(2048, maxBatchSize);

        Buffer = Channel.CreateBounded<T>(
            new BoundedChannelOptions(capacity)
            {
                FullMode = BoundedChannelFullMode.Wait,
                SingleReader = true,
                SingleWriter = false
            });
    }

    /// <summary>
    /// The batcher with its batch size (<paramref name="maxEventsPerBatch"/>, the default size when
    /// null) and its buffer's bound (<paramref name="capacity"/> items; when null, as the
    /// batch-size form bounds it). Both are named by the caller; a call by position takes the
    /// batch-size form.
    /// </summary>
    public EventBatcher(int? maxEventsPerBatch = null, int? capacity = null)
    {
        BatchSize = maxEventsPerBatch ?? DefaultMaxBatchSize;
        Buffer = Channel.CreateBounded<T>(
            new BoundedChannelOptions(capacity ?? Math.Max(2048, BatchSize))
            {
                FullMode = BoundedChannelFullMode.Wait,
                SingleReader = true,
                SingleWriter = false
            });
    }

    private int BatchSize { get; }
    private Channel<T> Buffer { get; }

    public ChannelWriter<T> Writer => Buffer.Writer;

    /// <summary>
    /// Returns after cancellation or once the writer completes; items still queued at cancellation
    /// are not drained.
    /// </summary>
    public async Task<BatcherRunSummary> RunAsync(
        Func<List<T>, Task> processBatch,
        CancellationToken cancellationToken)
    {
        var internalBuffer = new List<T>(BatchSize);
        var itemsProcessed = 0L;
        var batchesProcessed = 0L;
        var largestBatchSize = 0;
        var smallestBatchSize = 0;
        // Stays Cancelled if the loop ends because cancellation was observed at its top.
        BatcherExitReason exitReason = new BatcherExitReason.Cancelled();

            while (!cancellationToken.IsCancellationRequested)
            {
                internalBuffer.Clear();

                T first;
                try
                {
                    first = await Buffer.Reader.ReadAsync(cancellationToken);
                }
                catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                {
                    exitReason = new BatcherExitReason.Cancelled();
                    break;
                }
                catch (ChannelClosedException)
                {
                    exitReason = new BatcherExitReason.ChannelCompleted();
                    break;
                }

                internalBuffer.Add(first);

                // The 500ms window starts after the first item arrives, so an idle channel never
                // produces empty batches.
                using var timeoutCts = new CancellationTokenSource(BatchTimeout);
                using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, timeoutCts.Token);
                var channelCompletedMidBatch = false;

                while (internalBuffer.Count < BatchSize)
                {
                    if (Buffer.Reader.TryRead(out var item))
                    {
                        internalBuffer.Add(item);
                        continue;
                    }

                    bool more;
                    try
                    {
                        more = await Buffer.Reader.WaitToReadAsync(linkedCts.Token);
                    }
                    catch (OperationCanceledException)
                    {
                        // Linked token cancelled — either the external cancellation or the batch timeout fired.
                        // In either case we process the partially-full buffer and let the outer loop re-evaluate.
                        break;
                    }

                    if (!more)
                    {
                        // Items already gathered are still processed before the loop exits on
                        // completion.
                        channelCompletedMidBatch = true;
                        break;
                    }
                }

                // processBatch gets the same list instance every time and it is cleared on the
                // next pass, so it must not keep the list after its task completes.
                await processBatch(internalBuffer);
                batchesProcessed++;
                itemsProcessed += internalBuffer.Count;
                if (internalBuffer.Count > largestBatchSize)
                {
                    largestBatchSize = internalBuffer.Count;
                }
                // Zero means no batch yet; batches are never empty, so zero is never a real
                // minimum.
                if (smallestBatchSize == 0 || internalBuffer.Count < smallestBatchSize)
                {
                    smallestBatchSize = internalBuffer.Count;
                }
                if (channelCompletedMidBatch)
                {
                    exitReason = new BatcherExitReason.ChannelCompleted();
                    break;
                }
            }

        return new BatcherRunSummary(
            itemsProcessed,
            batchesProcessed,
            largestBatchSize,
            smallestBatchSize,
            exitReason);
    }
}
