using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Google.Cloud.PubSub.V1;
using Google.Protobuf;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.PubSub;

/// <summary>
/// An <see cref="ISendSmsPublisher"/> backed by a Google Cloud Pub/Sub topic.
/// A single <see cref="SmsSendEvent"/> is published as its own wire bytes;
/// a batch is packed into envelopes, many per publish.
///
/// The wrapped <see cref="PublisherClient"/> is owned by this publisher and
/// shut down when it is disposed.
/// </summary>
public sealed class PubSubPublisher : ISendSmsPublisher, IAsyncDisposable
{
    // Headroom under Pub/Sub's per-publish-request size cap for framing and
    // attribute overhead.
    private const int EnvelopePackedBudgetBytes = 1024 * 1024; // 1 MiB

    /// <summary>
    /// Initializes a new <see cref="PubSubPublisher"/>.
    /// </summary>
    /// <param name="publisher">The wrapped <see cref="PublisherClient"/> for the timeline's send topic.</param>
    /// <param name="envelopeCodec">The shared envelope codec.</param>
    /// <param name="sendCodec">The per-event codec for <see cref="SmsSendEvent"/>.</param>
    /// <param name="loggerFactory">The application logger factory.</param>
    public PubSubPublisher(
        PublisherClient publisher,
        IEnvelopeCodec envelopeCodec,
        IWireCodec<SmsSendEvent> sendCodec,
        ILoggerFactory loggerFactory)
    {
        this.Publisher = publisher;
        this.EnvelopeCodec = envelopeCodec;
        this.SendCodec = sendCodec;
        this.LoggerFactory = loggerFactory;
        // Computed once here, so every batch is split against the same count-and-byte limits.
        this.Budget = EnvelopeBudget.ForBytes(envelopeCodec, EnvelopePackedBudgetBytes);
    }

    private PublisherClient Publisher { get; }

    private IEnvelopeCodec EnvelopeCodec { get; }

    private IWireCodec<SmsSendEvent> SendCodec { get; }

    private ILoggerFactory LoggerFactory { get; }

    private EnvelopeBudget Budget { get; }

    /// <inheritdoc/>
    public async Task PublishAsync(SmsSendEvent message, CancellationToken cancellationToken)
    {
        var bytes = this.SendCodec.Serialize(message);
        var pubsubMessage = new PubsubMessage { Data = ByteString.CopyFrom(bytes) };
        // The client buffers and sends in the background; WaitAsync abandons the wait on
        // cancellation but does not withdraw the message.
        await this.Publisher.PublishAsync(pubsubMessage).WaitAsync(cancellationToken);
    }

    /// <inheritdoc/>
    public Task PublishAsync(IEnumerable<SmsSendEvent> messages, CancellationToken cancellationToken)
    {
        // Each message is serialised into its wire bytes, then `Budget` packs
        // those bytes into as many envelopes as the count-and-byte budget needs.
        return this.PublishEnvelopesAsync(messages, this.SendCodec, cancellationToken);
    }

    /// <inheritdoc/>
    public async ValueTask DisposeAsync()
    {
        // Flushes buffered messages, waiting up to 30 seconds before giving up.
        await this.Publisher.ShutdownAsync(TimeSpan.FromSeconds(30));
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Packed publish: one envelope per published message, with as many lines
    /// as fit under the <see cref="EnvelopeBudget"/>. Each envelope carries the
    /// envelope attribute and its line count.
    /// </summary>
    private async Task PublishEnvelopesAsync<T>(
        IEnumerable<T> events,
        IWireCodec<T> codec,
        CancellationToken cancellationToken)
    {
        // All envelopes are queued before any is awaited, letting the client batch them; one
        // failed publish faults the whole call.
        var publishTasks = new List<Task<string>>();
        var currentLines = new List<byte[]>();
        var currentBytes = 0;
        foreach (var eventValue in events)
        {
            var lineBytes = codec.Serialize(eventValue);
            // The first line always joins an empty envelope, even when it alone breaks the budget,
            // so an oversized event still goes out in an envelope of one rather than looping or
            // being dropped.
            if (currentLines.Count > 0 && this.Budget.WouldExceed(currentLines.Count + 1, currentBytes + lineBytes.Length))
            {
                publishTasks.Add(this.Publisher.PublishAsync(this.BuildEnvelopeMessage(currentLines)));
                // A fresh list is needed rather than Clear, because the envelope just queued may
                // still reference the old list.
                currentLines = [];
                currentBytes = 0;
            }

            currentLines.Add(lineBytes);
            currentBytes += lineBytes.Length;
        }

        // An empty input queues nothing, so no message is published.
        if (currentLines.Count > 0)
        {
            publishTasks.Add(this.Publisher.PublishAsync(this.BuildEnvelopeMessage(currentLines)));
        }

        // Cancellation only stops the wait; envelopes already handed to the client keep
        // publishing, so a cancelled batch may be partly or fully delivered.
        await Task.WhenAll(publishTasks).WaitAsync(cancellationToken);
    }

    private PubsubMessage BuildEnvelopeMessage(List<byte[]> lines)
    {
        var envelopeBytes = this.EnvelopeCodec.Pack(lines);
        return new PubsubMessage
        {
            Data = ByteString.CopyFrom(envelopeBytes),
            Attributes =
            {
                [this.EnvelopeCodec.EnvelopeAttributeName] = this.EnvelopeCodec.EnvelopeAttributeValue,
                [this.EnvelopeCodec.LineCountAttributeName] = lines.Count.ToString(),
            },
        };
    }
}
