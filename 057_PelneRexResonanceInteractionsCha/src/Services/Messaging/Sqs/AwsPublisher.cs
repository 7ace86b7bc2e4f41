using System.Collections.Concurrent;
using Amazon.SQS;
using Amazon.SQS.Model;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Sqs;

/// <summary>
/// Envelope-and-base64 AWS publisher: <c>Base64(Pack(lines))</c> is the message body, plus two
/// string attributes marking the envelope shape.
///
/// Produced bodies are a bare standard-alphabet base64 string with no prefix or validation,
/// with one overload that accepts a whole batch and one that accepts a single item.
///
/// <para>
/// A batch greedily fills envelopes via the codec's <see cref="EnvelopeBudget"/> prediction and
/// sends each full envelope concurrently (up to <see cref="MaxConcurrentPublishes"/>), so the
/// whole batch goes out together rather than serially. An envelope is never built merely to
/// measure it, and a single line too large to be sent at all is refused before its send starts.
/// </para>
/// </summary>
public sealed class AwsPublisher : ISendSmsPublisher, IAsyncDisposable
{
    /// <summary>Concurrent envelope sends in flight at once.</summary>
    private const int MaxConcurrentPublishes = 16;

    /// <summary>SQS's per-message body cap.</summary>
    public const int SqsMaxBodyBytes = 1024 * 1024;

    /// <summary>Reserved below the body cap for the message attributes.</summary>
    private const int AttributeHeadroomBytes = 8 * 1024;

    /// <summary>
    /// The SQS body cap less <see cref="AttributeHeadroomBytes"/>: the encoded budget the greedy
    /// batch packer targets.
    /// </summary>
    private const int EnvelopeEncodedBudgetBytes = SqsMaxBodyBytes - AttributeHeadroomBytes;

    public AwsPublisher(IAmazonSQS sqs, IEnvelopeCodec envelopeCodec, IWireCodec<SmsSendEvent> sendCodec, string inputQueueUrl)
    {
        Sqs = sqs;
        EnvelopeCodec = envelopeCodec;
        SendCodec = sendCodec;
        InputQueueUrl = inputQueueUrl;
        // The budget is derived once from the codec and the encoded target, so every batch in the
        // publisher's lifetime packs against the same prediction.
        Budget = EnvelopeBudget.ForBase64Text(envelopeCodec, encodedBudgetBytes: EnvelopeEncodedBudgetBytes);
        // Initial and maximum counts are equal, so each Release must match an earlier WaitAsync or
        // the count would exceed its cap and throw.
        PublishSlots = new SemaphoreSlim(MaxConcurrentPublishes, MaxConcurrentPublishes);
    }

    private IAmazonSQS Sqs { get; }
    private IEnvelopeCodec EnvelopeCodec { get; }
    private IWireCodec<SmsSendEvent> SendCodec { get; }
    private string InputQueueUrl { get; }

    private EnvelopeBudget Budget { get; }

    /// <summary>Released when an envelope's send completes, so at most <see cref="MaxConcurrentPublishes"/> are ever in flight against SQS at once.</summary>
    private SemaphoreSlim PublishSlots { get; }
    /// <summary>
    /// A single message is sent without envelope attributes, so the consumer reads it as one line
    /// rather than unpacking it.
    /// </summary>
    public async Task PublishAsync(SmsSendEvent message, CancellationToken cancellationToken)
    {
        // One message is one plain body. No envelope: a single-element batch would only pay
        // pack/unpack overhead on both ends for no packing to recover.
        await this.Sqs.SendMessageAsync(new SendMessageRequest
        {
            QueueUrl = this.InputQueueUrl,
            MessageBody = Convert.ToBase64String(SendCodec.Serialize(message)),
        }, cancellationToken);
    }

    public async Task PublishAsync(IEnumerable<SmsSendEvent> messages, CancellationToken cancellationToken)
    {
        // Every in-flight send. Awaited once, after the packing pass, so envelope N+1 is packed
        // while envelope N is still on the wire rather than after it returns.
        var inFlight = new List<Task>();
        
        var currentEnvelopeLines = new List<byte[]>();
        var currentSum = 0; // exact, never a per-item average

        foreach (var message in messages)
        {
            // The serialized length is what the budget measures, so each message is serialized
            // exactly once and reused for both the size check and the envelope.
            var serialized = SendCodec.Serialize(message);

            // The Count guard means a first line is always accepted into an empty envelope, even
            // if it alone is over budget; that case is refused later when the envelope is sealed.
            if (currentEnvelopeLines.Count > 0 && Budget.WouldExceed(currentEnvelopeLines.Count + 1, currentSum + serialized.Length))
            {
                // This line would cost more, as part of one envelope, than SQS allows. Close the
                // full envelope and send it; the new one starts empty and is
                // seeded with this line.
                await SealAndDispatchAsync(currentEnvelopeLines, inFlight, cancellationToken);
                // A fresh list, not Clear, because the sealed list has already been handed to Pack
                // and must not be mutated afterwards.
                currentEnvelopeLines = new List<byte[]>();
                currentSum = 0;
            }
            
            currentEnvelopeLines.Add(serialized);
            currentSum += serialized.Length;
        }

        // The final, partially filled envelope.
        if (currentEnvelopeLines.Count > 0)
        {
            await SealAndDispatchAsync(currentEnvelopeLines, inFlight, cancellationToken);
        }

        // A send failure surfaces here, after every envelope has been dispatched, so one rejected
        // envelope does not stop the others already queued.
        await Task.WhenAll(inFlight);
    }

    public async ValueTask DisposeAsync()
    {
        // Disposing the semaphore while sends are still in flight would make their Release throw,
        // so this assumes every batch call has completed.
        this.PublishSlots.Dispose();
        GC.SuppressFinalize(this);
        await ValueTask.CompletedTask;
    }
    
    /// <summary>
    /// Seals <paramref name="lines"/> into one envelope, acquires a send slot, and starts the
    /// send. Does not await the send itself — that is the whole point. The caller collects the
    /// returned tasks and awaits them as a group.
    /// </summary>
    private async Task SealAndDispatchAsync(List<byte[]> lines, List<Task> inFlight, CancellationToken cancellationToken)
    {
        var lineCount = lines.Count;

        // The one case the packer cannot have prevented: a single line whose own predicted
        // envelope already exceeds the SQS cap. Refused here, before a slot is taken, rather
        // than failing the `await` on a send task.
        if (lineCount == 1)
        {
            // Only a lone line needs this check: any envelope of two or more lines was closed by
            // the packer before its predicted size passed the budget.
            var predicted = Budget.LengthFor(1, lines[0].Length);
            if (predicted > SqsMaxBodyBytes)
            {
                throw new InvalidOperationException(
                    $"A single message of {lines[0].Length} bytes encodes to {predicted} bytes as an envelope, " +
                    $"over the SQS {SqsMaxBodyBytes} byte per-message body cap, so it cannot be sent at all.");
            }
        }
        
        // Packing happens before waiting for a slot, so the CPU work overlaps with sends already
        // in flight.
        var packedEnvelope = EnvelopeCodec.Pack(lines);

        // Bound how many envelope sends are outstanding against SQS at once, so a large batch
        // does not try to open thousands of connections simultaneously. The send task owns the
        // release rather than the packing loop, so a slot is given back the moment the request
        // completes rather than held until a batch boundary.
        await this.PublishSlots.WaitAsync(cancellationToken);
        // The task is added unawaited; its finally releases the slot taken just above, so
        // ownership of the slot passes to the send task here.
        inFlight.Add(SendMessageTrackedAsync(packedEnvelope, lineCount, cancellationToken));
    }

    private async Task SendMessageTrackedAsync(byte[] packedEnvelope, int lineCount, CancellationToken cancellationToken)
    {
        try
        {
            await this.Sqs.SendMessageAsync(new SendMessageRequest
            {
                QueueUrl = this.InputQueueUrl,
                MessageBody = Convert.ToBase64String(packedEnvelope),
                MessageAttributes = new()
                {
                    [EnvelopeCodec.EnvelopeAttributeName] = new MessageAttributeValue { DataType = "String", StringValue = EnvelopeCodec.EnvelopeAttributeValue },
                    [EnvelopeCodec.LineCountAttributeName] = new MessageAttributeValue { DataType = "Number", StringValue = lineCount.ToString() },
                },
            }, cancellationToken);
        }
        finally
        {
            // Released in finally so a failed or cancelled send still frees its slot; otherwise
            // later envelopes would wait forever.
            this.PublishSlots.Release();
        }
    }
}
