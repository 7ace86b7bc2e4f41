using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading.Channels;
using Amazon.SQS;
using Amazon.SQS.Model;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Sqs;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Sqs;

/// <summary>
/// Pipelined SQS reader. One receiver task pulls pages continuously into a bounded channel; the
/// batcher accumulates message lines and flushes them; each flushed batch is parsed, handed to
/// the handler, and the messages whose lines have all completed are deleted in parallel.
///
/// <para>
/// Message bodies are a bare standard-alphabet base64 string; an enveloped body is marked by the
/// envelope codec's attributes and unpacked into its lines.
/// </para>
///
/// <para>
/// Acknowledgement is: handler success -> delete. Handler exception -> the batch is retried
/// with back-off. A message that is never deleted is redelivered after its visibility timeout.
/// </para>
/// </summary>
public sealed class SqsBatchInputConsumer<T> : IBatchInputConsumer<T>, IAsyncDisposable
{
    /// <summary>The DeleteMessageBatch call's own entry cap; wider acks are chunked to this.</summary>
    private const int MaxDeleteBatchSize = 10;

    public SqsBatchInputConsumer(
        IAmazonSQS sqs,
        IWireCodec<T> codec,
        IEnvelopeCodec envelopeCodec,
        string queueUrl,
        ILogger<SqsBatchInputConsumer<T>> logger,
        RetryBackoff? backoff = null)
    {
        Sqs = sqs;
        Codec = codec;
        EnvelopeCodec = envelopeCodec;
        QueueUrl = queueUrl;
        Logger = logger;
        Backoff = backoff ?? RetryBackoff.Default;
        Batcher = NewBatcher();
    }

    private IAmazonSQS Sqs { get; }
    private IWireCodec<T> Codec { get; }
    private IEnvelopeCodec EnvelopeCodec { get; }
    private string QueueUrl { get; }
    private ILogger<SqsBatchInputConsumer<T>> Logger { get; }
    private RetryBackoff Backoff { get; }
    internal EventBatcher<EnvelopeLine> Batcher { get; private set; }
    public async Task RunAsync(
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        CancellationToken cancellationToken)
    {
        // A new Batcher per run, since completing its writer at the end of a run leaves it unable
        // to accept writes again.
        Batcher = NewBatcher();   
        var batcherTask = Task.Run(() =>
            this.Batcher.RunAsync(batch => this.ProcessBatchAsync(batch, handler, cancellationToken),
                cancellationToken),
            cancellationToken);

        var receiver = Task.Run(() => this.ReceiverLoopAsync(cancellationToken), cancellationToken);
        try
        {
            // Cancellation ends the receiver normally; the batcher still gets to drain what was
            // written before its writer is completed.
            await receiver;
        }
        catch (OperationCanceledException)
        {
        }

        // Whatever was already written is the Batcher's to finish before it exits.
        Batcher.Writer.TryComplete();
        try
        {
            // Awaited after TryComplete, so any batch already buffered is processed before the run
            // returns.
            var summary = await batcherTask;
            if (this.Logger.IsEnabled(LogLevel.Information))
            {
                this.Logger.LogInformation(
                    "Batcher run complete: items={Items} batches={Batches} largest={Largest} " +
                    "smallest={Smallest} reason={Reason}",
                    summary.ItemsProcessed, summary.BatchesProcessed, summary.LargestBatchSize,
                    summary.SmallestBatchSize, summary.ExitReason.GetType().Name);
            }
        }
        catch (OperationCanceledException)
        {
        }
    }

    public ValueTask DisposeAsync()
    {
        GC.SuppressFinalize(this);
        return ValueTask.CompletedTask;
    }
    
    private static EventBatcher<EnvelopeLine> NewBatcher() { return new EventBatcher<EnvelopeLine>(capacity: 10_000); }

    /// <summary>
    /// One accumulated batch: parse every line across every envelope, hand the results to
    /// <c>handler</c>, and delete the messages every line of which has now been handled.
    /// </summary>
    private async Task ProcessBatchAsync(
        List<EnvelopeLine> batch,
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        CancellationToken stopToken)
    {
        // The Batcher keeps no empty batches, so this guard is defensive against a future
        // change rather than against anything the contract ships.
        if (batch.Count == 0) return;

        // Handle every line first; only complete messages ever reach DeleteMessageBatch.
        var parsed = new List<ParseResult<T>>(batch.Count);
        foreach (var line in batch)
        {
            // Parsing failures are carried as results rather than thrown, so one bad line does not
            // stop the rest of the batch from reaching the handler.
            parsed.Add(this.Codec.TryParse(line.Body));
        }
    
        // Retry the whole batch until the handler has returned: the handler returning is the
        // only acknowledgement there is.
        await HandlerRetry.HandleUntilDoneAsync(parsed, handler,
            this.Backoff,
            onFailure: (ex, attempt, delay) =>
            {
                this.Logger.LogError(ex,
                    "SQS consumer on queue {Queue}: handling a batch of {Count} message line(s) failed " +
                    "on attempt {Attempt}; retrying in {Delay}. The messages are not deleted until it succeeds.",
                    this.QueueUrl, parsed.Count, attempt, delay);
            },
            stopToken);

        // Delete the messages every line of which has completed. A message whose other lines
        // are still outstanding stays in the queue until they are done.
        var toDelete = new List<SqsMessageHandle>(batch.Count);
        foreach (var line in batch)
        {
            // Each line marks its shared ack once, and only the line that completes the message
            // returns true, so a message is queued for deletion once, after its last line.
            if (line.Envelope.MarkLineComplete())
            {
                toDelete.Add(line.Envelope.Handle);
            }
        }
        
        if (toDelete.Count > 0)
        {
            // CancellationToken.None so messages already handled are still deleted during shutdown
            // rather than redelivered and handled a second time.
            await this.AckAsync(toDelete, CancellationToken.None);
        }
    }

    /// <summary>
    /// Receiver task: pulls SQS pages continuously and writes each message's lines, in order,
    /// into <see cref="Batcher"/>. The next receive does not start until the previous page is
    /// fully handed to the Batcher, so this never has more than one page in hand.
    /// </summary>
    private async Task ReceiverLoopAsync(CancellationToken cancellationToken)
    {
        // Consecutive failures, not reset by the wait itself. Without the counter the delay
        // could only ever be the bottom of the curve.
        var consecutiveFailures = 0;
        
        try
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // Bound the in-memory buffer before pulling, so a slow consumer lags behind the
                // queue rather than inflating the buffer.
                if (!await Batcher.Writer.WaitToWriteAsync(cancellationToken))
                {
                    // The Batcher exited early; there is nothing left to hand messages to.
                    return;
                }

                ReceiveMessageResponse response;
                try
                {
                    // Long polling holds the call up to 20 seconds when the queue is empty, so
                    // this loop does not spin on an idle queue.
                    response= await this.Sqs.
                        ReceiveMessageAsync(new ReceiveMessageRequest
                        {
                            QueueUrl = this.QueueUrl,
                            MaxNumberOfMessages = MaxDeleteBatchSize, // SQS caps a single ReceiveMessage at 10
                            WaitTimeSeconds = 20, // long poll: an idle queue costs one call per 20s, not per loop
                            VisibilityTimeout = 300, // > flush window + handler; renewed nowhere else
                            MessageAttributeNames = ["All"],
                        }, cancellationToken);
                }
                catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                catch (Exception ex)
                {
                    // A read the wire refused or timed out on. SQS redelivers, so the loop carries
                    // on after a back-off.
                    consecutiveFailures++;
                    // The counter starts at 1 on the first failure, so the first wait is the
                    // back-off's Initial delay.
                    var wait = Backoff.Delay(consecutiveFailures);
                    var failure = SqsFailure.From(new SqsAction.Receive(), QueueUrl, ex);
                    Logger.LogError(new SqsFailureException(failure),
                        "SQS consumer cannot receive: {Problem} Retrying in {Delay}.", failure.Describe(), wait);
                    try
                    {
                        // The delay observes the stop token, so shutdown during a back-off wait
                        // exits at once instead of waiting out up to a minute.
                        await Task.Delay(wait, cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    continue;
                }

                // A completed call resets the run. Reset even on an empty page: a queue that
                // answers with nothing is the normal state of an idle one, and counting that as
                // a failure would back off on a queue that is healthy.
                consecutiveFailures = 0;

                // Messages may be null or empty on an idle long poll; both skip straight to the
                // next receive.
                if (response.Messages is not { Count: > 0 })
                {
                    continue;
                }
                
                // Each message's lines are written into the bounded Batcher buffer in turn.
                foreach (var message in response.Messages)
                {
                    // The handle keeps the queue URL so acknowledgement can route the delete
                    // without reading the consumer's own field.
                    var handle = new SqsMessageHandle(message.ReceiptHandle, this.QueueUrl);
                    try
                    {
                        // Lines are written one at a time into the bounded buffer, so a full
                        // buffer stalls the receiver mid-page rather than dropping lines.
                        await DispatchMessageAsync(handle, message, cancellationToken);
                    }
                    catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
                    {
                        // Shutdown: redelivery covers anything not yet acknowledged.
                        return;
                    }
                    catch (ChannelClosedException)
                    {
                        // The Batcher has stopped accepting; there is nothing left to hand messages to.
                        return;
                    }
                }
            }
        } 
        catch (OperationCanceledException)
        {
            // Shutdown.
        }
    }

    /// <summary>
    /// Reads <paramref name="message"/>'s body and hands its lines, in order, to the Batcher as a
    /// group sharing one <see cref="SqsEnvelopeAck"/>: the message is deleted only after every
    /// one of them has been handled. A plain body and an unset attribute-set both count as a
    /// one-line envelope, so a message that lost its attributes in transit still flows rather
    /// than being dropped.
    ///
    /// <para>
    /// A body that will not decode, whether as base64 or as an envelope, is logged and handed on
    /// as a single empty line, so it is acknowledged with its batch rather than redelivered
    /// forever.
    /// </para>
    /// </summary>
    internal async Task DispatchMessageAsync(SqsMessageHandle handle, Message message,
        CancellationToken cancellationToken)
    {
        var lines = ExtractLines(handle, message);
        // The ack is sized to this message's line count, and every line carries the same instance,
        // so deletion waits for all of them.
        var ack = new SqsEnvelopeAck(handle, lines.Count);
        // One write per line, not one for the message.
        foreach (var line in lines)
        {
            await this.Batcher.Writer.WriteAsync(new EnvelopeLine(line, ack), cancellationToken);
        }
    }

    /// <summary>
    /// Lines of a message body: an enveloped body is unpacked through the envelope codec, any
    /// other body is a single line.
    /// </summary>
    internal IReadOnlyList<byte[]> ExtractLines(SqsMessageHandle handle, Message message)
    {
        // Only the exact marker value counts as an envelope; a missing, null or different
        // attribute treats the body as a single plain line.
        var isEnvelope = message.MessageAttributes is not null
                         && message.MessageAttributes.TryGetValue(this.EnvelopeCodec.EnvelopeAttributeName,
                             out var attr)
                         && attr.StringValue == this.EnvelopeCodec.EnvelopeAttributeValue;

        byte[] body;
        
        try
        {
            // A null body decodes as an empty string, which yields an empty byte array and a
            // single empty line.
            body = Convert.FromBase64String(message.Body ?? string.Empty);
        }
        catch (FormatException ex)
        {
            // A body that is not base64 cannot be a bare body nor an envelope. There is nothing
            // to gain from retrying or from splitting it.
            this.Logger.LogError(ex,
                "Malformed SQS base64 body on queue {Queue}: dropping (will be acked).", handle.QueueUrl);
            // An empty line still carries the shared ack, so the message is deleted with its batch
            // once the handler returns.
            return [Array.Empty<byte>()];
        }

        if (!isEnvelope)
        {
            // A one-line envelope, with nothing to unpack.
            return [body];
        }

        var outcome = this.EnvelopeCodec.Unpack(body);
        switch (outcome)
        {
            // A lines result with at least one item is returned as is; the empty case falls to the
            // next arm.
            case EnvelopeUnpackResult.Lines { Items: { Count: > 0 } lines }:
                if (this.Logger.IsEnabled(LogLevel.Information) && lines.Count > 1)
                {
                    this.Logger.LogInformation(
                        "Unpacked envelope: lines={Lines} queue={Queue}", lines.Count, handle.QueueUrl);
                }

                return lines;
            case EnvelopeUnpackResult.Lines:
                // An envelope with no lines has nothing for an acknowledgement to wait on, so it
                // would be held invisible and redelivered forever; it is handed on as one empty
                // line instead.
                return [Array.Empty<byte>()];
            case EnvelopeUnpackResult.Malformed malformed:
                // Same reasoning as the non-base64 case above: this body cannot be decoded no
                // matter how many times it is handled.
                this.Logger.LogError(malformed.Cause,
                    "Malformed SQS envelope on queue {Queue}: {Reason} (will be acked).", handle.QueueUrl,
                    malformed.Reason);
                return [Array.Empty<byte>()];
            default:
                // Any new result subtype must be handled here, or receiving that message throws
                // out of the receiver loop.
                throw new UnreachableException("Unhandled EnvelopeUnpackResult subtype.");
        }
    }

    /// <summary>
    /// Acknowledges handled messages in parallel. DeleteMessageBatch takes at most ten entries, so the
    /// acks are chunked; a single consumer that processes more than ten messages in a flush
    /// would otherwise defer the overflow to the redelivery path for no reason. Failed entries
    /// are logged and left to redeliver rather than aborting chunks that deleted fine.
    /// </summary>
    internal async Task AckAsync(List<SqsMessageHandle> handles, CancellationToken cancellationToken)
    {
        if (handles.Count == 0) return;
        // The first handle's queue is used for every chunk, so all handles in one call must come
        // from the same queue.
        var queue = handles[0].QueueUrl;

        // Entry Ids only need to be unique within one request, so restarting at "0" in each chunk
        // of up to ten is enough.
        await Parallel.ForEachAsync(
            handles.Chunk(MaxDeleteBatchSize)
                .Select(chunk => chunk.Select((h, i) => new DeleteMessageBatchRequestEntry
                {
                    Id = i.ToString(),
                    ReceiptHandle = h.ReceiptHandle,
                }).ToList()).ToList(),
            new ParallelOptions { MaxDegreeOfParallelism = 16, CancellationToken = cancellationToken },
            async (entries, ct) => {
                await this.SendDeleteAsync(queue, entries, ct); 
            });
    }

    private async Task SendDeleteAsync(
        string? queue,
        List<DeleteMessageBatchRequestEntry> entries,
        CancellationToken cancellationToken)
    {
        try
        {
            var response = await Sqs.DeleteMessageBatchAsync(new DeleteMessageBatchRequest
            {
                QueueUrl = queue,
                Entries = entries,
            }, cancellationToken);

            // A batch delete can succeed overall while individual entries fail; those are only
            // logged and come back after the visibility timeout.
            if (response.Failed is { Count: > 0 })
            {
                foreach (var fail in response.Failed)
                {
                    Logger.LogWarning(
                        "SQS DeleteMessageBatch failed entry on queue {Queue}: id={Id} senderFault={SenderFault} code={Code} message={Message}",
                        queue, fail.Id, fail.SenderFault, fail.Code, fail.Message);
                }
            }
        }
        catch (Exception ex)
        {
            // Left to redeliver rather than abort the consumer; the visibility timeout is the
            // recovery.
            var failure = SqsFailure.From(new SqsAction.Delete(), queue, ex);
            Logger.LogError(new SqsFailureException(failure),
                "SQS consumer could not delete {Count} handled message(s): {Problem} " +
                    "They will be redelivered after their visibility timeout.",
                entries.Count, failure.Describe());
        }
    }

    /// <summary>One line of a received message, with the acknowledgement its message shares.</summary>
    internal sealed record EnvelopeLine(byte[] Body, SqsEnvelopeAck Envelope);
}
