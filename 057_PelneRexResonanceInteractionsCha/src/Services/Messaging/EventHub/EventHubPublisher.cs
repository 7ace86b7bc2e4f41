using System.Collections.Generic;
using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Producer;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.EventHub;

/// <summary>
/// EventHub implementation of <see cref="ISendSmsPublisher"/>. Single
/// messages go out as one event with a <c>PartitionKey</c> = the row's
/// <c>IdempotencyKey</c> so retries land on the same partition. Batched
/// messages pack up to ~768 KB of Envelope records per event.
/// </summary>
public sealed class EventHubPublisher(
    EventHubProducerClient producer,
    IEnvelopeCodec envelopeCodec,
    IWireCodec<SmsSendEvent> sendCodec) : ISendSmsPublisher, IAsyncDisposable
{
    private EventHubProducerClient ProducerClient { get; } = producer;
    private IEnvelopeCodec EnvelopeCodec { get; } = envelopeCodec;
    private IWireCodec<SmsSendEvent> SendCodec { get; } = sendCodec;

    /// <summary>
    /// Budget for packing multiple Envelope lines into one EventHub event.
    /// EventHub enforces a 1 MB body cap; we keep 256 KB of headroom so
    /// AMQP framing + custom attributes have somewhere to land.
    /// </summary>
    private const int EnvelopePackedBudgetBytes = 768 * 1024;
    private EnvelopeBudget Budget { get; } = EnvelopeBudget.ForBytes(envelopeCodec, EnvelopePackedBudgetBytes);

    public async Task PublishAsync(SmsSendEvent message, CancellationToken cancellationToken)
    {
        // Sent as a plain event without envelope attributes; consumers tell the two shapes apart
        // by the envelope property.
        EventData eventData = new(SendCodec.Serialize(message));

        // PartitionKey = IdempotencyKey so a single message and any
        // retries land on the same partition.
        SendEventOptions options = new() { PartitionKey = message.IdempotencyKey };
        await ProducerClient.SendAsync([eventData], options, cancellationToken);
    }

    /// <summary>
    /// Batched events carry no PartitionKey, so the hub chooses the partition for each event.
    /// </summary>
    public Task PublishAsync(IEnumerable<SmsSendEvent> message, CancellationToken cancellationToken)
    {
        return PublishEventDataBatchAsync(
            BuildEnvelopes(message, SendCodec),
            cancellationToken);
    }

    public async ValueTask DisposeAsync()
    {
        await ProducerClient.DisposeAsync();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Packs encoded messages into Envelopes. Each Envelope carries up to
    /// the budget and becomes one <see cref="EventData"/> on the wire with
    /// the packed Envelope as the body and the line count as a property.
    /// </summary>
    private IEnumerable<EventData> BuildEnvelopes<T>(
        IEnumerable<T> events,
        IWireCodec<T> codec)
    {
        List<byte[]> currentEnvelope = [];
        int currentBytes = 0;

        foreach (T evt in events)
        {
            byte[] serialized = codec.Serialize(evt);
            // The Count check lets a single line that alone exceeds the budget still form its own
            // envelope instead of looping or being dropped.
            if (currentEnvelope.Count > 0
                && Budget.WouldExceed(currentEnvelope.Count + 1, currentBytes + serialized.Length))
            {
                // An iterator: envelopes are built lazily as the batch loop pulls them, so
                // serialization errors surface during publishing.
                yield return BuildEnvelopeEventData(currentEnvelope);
                currentEnvelope = [];
                currentBytes = 0;
            }
            currentEnvelope.Add(serialized);
            currentBytes += serialized.Length;
        }

        // An empty input yields no envelopes, so no batch is sent.
        if (currentEnvelope.Count > 0)
        {
            yield return BuildEnvelopeEventData(currentEnvelope);
        }
    }

    private EventData BuildEnvelopeEventData(List<byte[]> lines) => new(EnvelopeCodec.Pack(lines))
    {
        Properties =
        {
            [EnvelopeCodec.EnvelopeAttributeName] = EnvelopeCodec.EnvelopeAttributeValue,
            [EnvelopeCodec.LineCountAttributeName] = lines.Count.ToString(),
        },
    };

    /// <summary>
    /// Multi-message path. EventHub enforces a per-EventDataBatch byte
    /// cap; <see cref="EventDataBatch.TryAdd"/> returns false when the
    /// next event would exceed the cap. We send the current batch and
    /// open a fresh one when that happens.
    /// </summary>
    private async Task PublishEventDataBatchAsync(IEnumerable<EventData> events, CancellationToken cancellationToken)
    {
        EventDataBatch batch = await ProducerClient.CreateBatchAsync(cancellationToken);
        try
        {
            foreach (EventData data in events)
            {
                if (!batch.TryAdd(data))
                {
                    // TryAdd failing on an empty batch means the event alone is over the cap;
                    // sending an empty batch would not help.
                    if (batch.Count == 0)
                    {
                        throw new InvalidOperationException(
                            "Single event too large to fit in an empty EventDataBatch.");
                    }

                    // A full batch is sent before a new one is opened, so events reach the hub in
                    // the order the envelopes were built.
                    await ProducerClient.SendAsync(batch, cancellationToken);
                    batch.Dispose();
                    batch = await ProducerClient.CreateBatchAsync(cancellationToken);
                    // The event that did not fit goes into the fresh batch; if it fails again it
                    // exceeds the hub cap on its own, so the call throws rather than dropping it.
                    if (!batch.TryAdd(data))
                    {
                        throw new InvalidOperationException(
                            "Single event too large to fit in an empty EventDataBatch.");
                    }
                }
            }

            if (batch.Count > 0)
            {
                await ProducerClient.SendAsync(batch, cancellationToken);
            }
        }
        finally
        {
            // Disposes whichever batch is current, including the one reopened at line 123, on
            // success, failure or cancellation.
            batch.Dispose();
        }
    }
}
