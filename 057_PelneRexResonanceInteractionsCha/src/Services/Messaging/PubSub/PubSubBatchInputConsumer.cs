using System.Diagnostics;
using Google.Cloud.PubSub.V1;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.PubSub;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.PubSub;

/// <summary>
/// Google Cloud Pub/Sub reader, the Pub/Sub counterpart of the SQS consumer. Each pull page is
/// split into its message lines (an enveloped body is marked by the envelope codec's attributes
/// and unpacked), every line is parsed and the whole page is handed to the handler; once the
/// handler has returned, the messages every line of which has completed are acknowledged.
///
/// <para>
/// Acknowledgement is: handler success -> acknowledge. Handler exception -> the page is retried
/// with back-off. A message that is never acknowledged is redelivered after its ack deadline.
/// </para>
/// </summary>
public sealed class PubSubBatchInputConsumer<T> : IBatchInputConsumer<T>, IAsyncDisposable
{
    /// <summary>Messages asked for per pull.</summary>
    private const int MaxMessagesPerPull = 1000;

    public PubSubBatchInputConsumer(
        SubscriberServiceApiClient subscriber,
        IWireCodec<T> codec,
        IEnvelopeCodec envelopeCodec,
        string subscription,
        ILogger<PubSubBatchInputConsumer<T>> logger,
        RetryBackoff? backoff = null)
    {
        Subscriber = subscriber;
        Codec = codec;
        EnvelopeCodec = envelopeCodec;
        Subscription = subscription;
        Logger = logger;
        Backoff = backoff ?? RetryBackoff.Default;
    }

    private SubscriberServiceApiClient Subscriber { get; }
    private IWireCodec<T> Codec { get; }
    private IEnvelopeCodec EnvelopeCodec { get; }
    private string Subscription { get; }
    private ILogger<PubSubBatchInputConsumer<T>> Logger { get; }
    private RetryBackoff Backoff { get; }

    public async Task RunAsync(
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        CancellationToken cancellationToken)
    {
        // Consecutive pull failures, reset by any completed pull.
        var consecutiveFailures = 0;
        while (!cancellationToken.IsCancellationRequested)
        {
            PullResponse response;
            try
            {
                response = await Subscriber.PullAsync(new PullRequest
                {
                    Subscription = Subscription,
                    MaxMessages = MaxMessagesPerPull,
                }, cancellationToken);
            }
            catch (Exception) when (cancellationToken.IsCancellationRequested)
            {
                return;
            }
            catch (Exception ex)
            {
                consecutiveFailures++;
                var wait = Backoff.Delay(consecutiveFailures);
                var failure = PubSubFailure.From(new PubSubAction.Pull(), Subscription, ex);
                Logger.LogError(new PubSubFailureException(failure),
                    "Pub/Sub consumer cannot pull: {Problem} Retrying in {Delay}.", failure.Describe(), wait);
                try
                {
                    await Task.Delay(wait, cancellationToken);
                }
                catch (OperationCanceledException)
                {
                    return;
                }

                continue;
            }

            consecutiveFailures = 0;
            if (response.ReceivedMessages.Count == 0)
            {
                continue;
            }

            var lines = new List<PubSubRawMessage>();
            foreach (var received in response.ReceivedMessages)
            {
                var handle = new PubSubMessageHandle(received.AckId, Subscription);
                var bodies = ExtractLines(received.Message);
                // Every line of a message carries the same ack, so the message is acknowledged
                // only after all of them have been handled.
                var ack = new PubSubEnvelopeAck(handle, bodies.Count);
                lines.AddRange(bodies.Select(body => new PubSubRawMessage(body, ack)));
            }

            await ProcessBatchAsync(lines, handler, cancellationToken);
        }
    }

    public ValueTask DisposeAsync()
    {
        GC.SuppressFinalize(this);
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Parses every line of the page, hands the results to <c>handler</c> until it returns, then
    /// acknowledges the messages whose lines have all completed.
    /// </summary>
    private async Task ProcessBatchAsync(
        List<PubSubRawMessage> batch,
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        CancellationToken stopToken)
    {
        var parsed = batch.Select(line => Codec.TryParse(line.Body)).ToList();

        await HandlerRetry.HandleUntilDoneAsync(parsed, handler,
            Backoff,
            onFailure: (ex, attempt, delay) =>
            {
                Logger.LogError(ex,
                    "Pub/Sub consumer on subscription {Subscription}: handling a batch of {Count} message line(s) failed " +
                    "on attempt {Attempt}; retrying in {Delay}. The messages are not acknowledged until it succeeds.",
                    Subscription, parsed.Count, attempt, delay);
            },
            stopToken);

        var ackIds = new List<string>(batch.Count);
        foreach (var line in batch)
        {
            if (line.Envelope.MarkLineComplete())
            {
                ackIds.Add(line.Envelope.Handle.AckId);
            }
        }

        if (ackIds.Count == 0)
        {
            return;
        }

        try
        {
            // CancellationToken.None so messages already handled are still acknowledged during
            // shutdown rather than redelivered and handled a second time.
            await Subscriber.AcknowledgeAsync(new AcknowledgeRequest
            {
                Subscription = Subscription,
                AckIds = { ackIds },
            }, CancellationToken.None);
        }
        catch (Exception ex)
        {
            // Left to redeliver after the ack deadline rather than abort the consumer.
            var failure = PubSubFailure.From(new PubSubAction.Acknowledge(), Subscription, ex);
            Logger.LogError(new PubSubFailureException(failure),
                "Pub/Sub consumer could not acknowledge {Count} handled message(s): {Problem} " +
                    "They will be redelivered after their ack deadline.",
                ackIds.Count, failure.Describe());
        }
    }

    /// <summary>
    /// Lines of a message: an enveloped body is unpacked through the envelope codec, any other
    /// body is a single line. An envelope that will not unpack is logged and handed on as one
    /// empty line, so it is acknowledged with its batch rather than redelivered forever.
    /// </summary>
    internal IReadOnlyList<byte[]> ExtractLines(PubsubMessage message)
    {
        var body = message.Data.ToByteArray();
        var isEnvelope = message.Attributes.TryGetValue(EnvelopeCodec.EnvelopeAttributeName, out var marker)
                         && marker == EnvelopeCodec.EnvelopeAttributeValue;
        if (!isEnvelope)
        {
            return [body];
        }

        switch (EnvelopeCodec.Unpack(body))
        {
            case EnvelopeUnpackResult.Lines { Items: { Count: > 0 } lines }:
                return lines;
            case EnvelopeUnpackResult.Lines:
                return [Array.Empty<byte>()];
            case EnvelopeUnpackResult.Malformed malformed:
                Logger.LogError(malformed.Cause,
                    "Malformed Pub/Sub envelope on subscription {Subscription}: {Reason} (will be acked).", Subscription,
                    malformed.Reason);
                return [Array.Empty<byte>()];
            default:
                throw new UnreachableException("Unhandled EnvelopeUnpackResult subtype.");
        }
    }
}
