using Amazon.SQS;
using Amazon.SQS.Model;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Sqs;

/// <summary>
/// The outcome of a startup readiness check against the input queue -- whether the principal can
/// send to it. A closed variant: ready, or not ready with a structured <see cref="SqsFailure"/>.
/// </summary>
public abstract record SqsReadiness
{
    /// <summary>
    /// Private so the only variants are the nested Ready and NotReady records.
    /// </summary>
    private SqsReadiness()
    {
    }

    /// <summary>
    /// The principal can send to the queue.
    /// </summary>
    public sealed record Ready : SqsReadiness;

    /// <summary>
    /// The principal cannot send to the queue; carries the structured failure.
    /// </summary>
    public sealed record NotReady(SqsFailure Failure) : SqsReadiness;

    /// <summary>
    /// Checks send access to <paramref name="queueUrl"/> with an empty <c>SendMessageBatch</c>, the
    /// same way the Pub/Sub check publishes an empty batch: the service rejects the empty batch
    /// itself only once the request is authorized, so that rejection counts as <see cref="Ready"/>.
    /// Any other failure is classified into <see cref="NotReady"/>.
    /// </summary>
    public static async Task<SqsReadiness> CheckPublishTargetAsync(
        IAmazonSQS sqs,
        string queueUrl,
        CancellationToken cancellationToken)
    {
        try
        {
            // No entries, so the check never delivers a real message to the queue.
            await sqs.SendMessageBatchAsync(new SendMessageBatchRequest
            {
                QueueUrl = queueUrl,
                Entries = new List<SendMessageBatchRequestEntry>(),
            }, cancellationToken);
            return new Ready();
        }
        catch (EmptyBatchRequestException)
        {
            return new Ready();
        }
        catch (Exception ex) when (cancellationToken.IsCancellationRequested is false)
        {
            return new NotReady(SqsFailure.From(new SqsAction.Send(), queueUrl, ex));
        }
    }
}
