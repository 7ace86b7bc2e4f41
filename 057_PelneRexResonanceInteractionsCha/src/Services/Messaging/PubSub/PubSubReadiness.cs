namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.PubSub;

using global::Google.Api.Gax;
using global::Google.Cloud.PubSub.V1;
using Grpc.Core;

/// <summary>
/// The outcome of a startup readiness check against the timeline's Pub/Sub
/// topic -- whether the principal can publish to it. A closed variant: ready,
/// or not ready with a structured <see cref="PubSubFailure"/>.
/// </summary>
public abstract record PubSubReadiness
{
    /// <summary>
    /// Private so the only variants are the nested Ready and NotReady records.
    /// </summary>
    private PubSubReadiness()
    {
    }

    /// <summary>
    /// The principal can publish to the topic.
    /// </summary>
    public sealed record Ready : PubSubReadiness;

    /// <summary>
    /// The principal cannot publish to the topic; carries the structured
    /// failure.
    /// </summary>
    /// <param name="Failure">The structured failure.</param>
    public sealed record NotReady(PubSubFailure Failure) : PubSubReadiness;

    /// <summary>
    /// Checks publish access to <paramref name="topic"/> with an empty
    /// <c>Publish</c>: succeeds with <see cref="Ready"/> when the principal is
    /// authorized to publish (the empty batch itself is rejected by the
    /// service, after the permission check passes); otherwise returns
    /// <see cref="NotReady"/> with the mapped <see cref="PubSubFailure"/>.
    /// </summary>
    /// <param name="publisher">The service API client.</param>
    /// <param name="topic">The timeline's send topic.</param>
    /// <param name="cancellationToken">A token to cancel the check.</param>
    /// <returns>The readiness outcome.</returns>
    public static async Task<PubSubReadiness> CheckPublishTargetAsync(
        PublisherServiceApiClient publisher,
        TopicName topic,
        CancellationToken cancellationToken)
    {
        try
        {
            // An empty batch is sent so the check never delivers a real message to the topic.
            await publisher.PublishAsync(
                topic,
                Array.Empty<PubsubMessage>(),
                cancellationToken);
            // Reached only if the service accepts the empty batch outright, which still proves
            // access.
            return new Ready();
        }
        catch (RpcException rpc) when (rpc.StatusCode == StatusCode.InvalidArgument)
        {
            // The empty batch itself is rejected -- and only after the IAM
            // permission check passes -- so the principal is authorized.
            return new Ready();
        }
        catch (Exception ex) when (cancellationToken.IsCancellationRequested is false)
        {
            return new NotReady(PubSubFailure.From(
                new PubSubAction.Publish(),
                topic.ToString(),
                ex));
        }
    }
}
