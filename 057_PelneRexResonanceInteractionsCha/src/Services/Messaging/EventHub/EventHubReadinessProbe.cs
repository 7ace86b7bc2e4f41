using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Consumer;
using Azure.Messaging.EventHubs.Primitives;
using Azure.Messaging.EventHubs.Producer;
using Azure.Storage.Blobs;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.EventHub;

/// <summary>
/// Judges whether an Azure Event Hubs namespace is usable by this plugin. Each check opens the very same link a node
/// uses later - a sender under load, or a receiver under a consumer group reading a checkpointed partition - so "ready"
/// spans the connection, the role assignments and the per node checkpoint container rather than the bare namespace.
/// </summary>
internal sealed class EventHubReadinessProbe
{
    /// <summary>
    /// A receive that finds no events returns an empty batch after this wait, so the probe finishes
    /// within about a second when the link opens.
    /// </summary>
    private static readonly TimeSpan ReceiveProbeWait = TimeSpan.FromSeconds(1);

    public EventHubReadinessProbe(
        string fullyQualifiedNamespace,
        Func<string, EventHubConnection> connectionFactory,
        EventHubsRetryOptions? retryOptions = null)
    {
        FullyQualifiedNamespace = fullyQualifiedNamespace;
        ConnectionFactory = connectionFactory;

        // Bound the probe rather than letting the client sit on its default 60 second retry budget while an operator
        // waits for a verdict.
        RetryOptions = retryOptions ?? new EventHubsRetryOptions { MaximumRetries = 1, TryTimeout = TimeSpan.FromSeconds(15) };
    }

    private string FullyQualifiedNamespace { get; }

    private Func<string, EventHubConnection> ConnectionFactory { get; }

    private EventHubsRetryOptions RetryOptions { get; }

    public async Task<EventHubReadiness> CheckPublishTargetAsync(string hubName, CancellationToken cancellationToken)
    {
        await using var connection = this.ConnectionFactory(hubName);
        await using var producer = new EventHubProducerClient(connection, new EventHubProducerClientOptions
        {
            RetryOptions = this.RetryOptions,
        });
        try
        {
            // Reading properties first proves the namespace, the hub and the credential, so any
            // later failure can only be about the send link.
            _ = await producer.GetEventHubPropertiesAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            return this.ClassifyHubFailure(hubName, ex);
        }

        try
        {
            using EventDataBatch batch = await producer.CreateBatchAsync(cancellationToken);
        }
        catch (Exception ex)
        {
            return this.ClassifyLinkFailure(
                new EventHubAccessTarget.Send(hubName),
                ex,
                () => new EventHubReadiness.HubMissing(FullyQualifiedNamespace, hubName, ex),
                $"sending to event hub '{hubName}'");
        }

        return new EventHubReadiness.Ready(FullyQualifiedNamespace, hubName);
    }

    public async Task<EventHubReadiness> CheckConsumeSourceAsync(
        string hubName,
        string consumerGroup,
        BlobContainerClient checkpointContainer,
        CancellationToken cancellationToken)
    {
        await using var connection = this.ConnectionFactory(hubName);

        string partitionId;
        try
        {
            await using var consumer = new EventHubConsumerClient(
                consumerGroup,
                connection,
                new EventHubConsumerClientOptions { RetryOptions = this.RetryOptions });
            EventHubProperties hubProperties = await consumer.GetEventHubPropertiesAsync(cancellationToken);
            var partitionIds = hubProperties.PartitionIds;
            // The throw happens inside the try, so a hub with no partitions is reported through
            // ClassifyHubFailure as Unclassified.
            _ = partitionIds.Length == 0
                ? throw new InvalidOperationException("The Event Hub reported no partitions, so there is nothing to receive.")
                : 0;
            // Any partition will do for proving the consumer group; the first is used.
            partitionId = partitionIds[0];
        }
        catch (Exception ex)
        {
            return this.ClassifyHubFailure(hubName, ex);
        }

        // Opening a receiver is the earliest the namespace makes the failure visible - an unknown consumer group, which
        // the hub properties read does not notice because it never reads a group.
        try
        {
            await using var receiver = new PartitionReceiver(
                consumerGroup,
                partitionId,
                EventPosition.Latest,
                connection,
                new PartitionReceiverOptions { RetryOptions = this.RetryOptions });
            // One event at most is asked for; the result is discarded because only the absence of
            // an exception matters.
            _ = await receiver.ReceiveBatchAsync(1, ReceiveProbeWait, cancellationToken);
        }
        catch (Exception ex)
        {
            return this.ClassifyLinkFailure(
                new EventHubAccessTarget.Receive(hubName, consumerGroup),
                ex,
                () => new EventHubReadiness.ConsumerGroupMissing(hubName, consumerGroup, ex),
                $"receiving from consumer group '{consumerGroup}' on event hub '{hubName}'");
        }

        // The stock health checks say nothing about the checkpoint container, so a node that cannot reach it would pass
        // readiness and then fail the moment it tries to record a checkpoint.
        try
        {
            // A page size hint of 1 keeps the listing as cheap as possible; only the first page is
            // ever requested.
            var pages = checkpointContainer.GetBlobsAsync(cancellationToken: cancellationToken).AsPages(pageSizeHint: 1);
            await using var enumerator = pages.GetAsyncEnumerator(cancellationToken);
            // An empty container yields false here and still counts as ready, since only access is
            // being checked.
            _ = await enumerator.MoveNextAsync();
        }
        catch (Exception ex)
        {
            // Blob failures arrive as RequestFailedException with HTTP status, so they go to their
            // own classifier rather than the Event Hubs ones.
            return ClassifyCheckpointFailure(checkpointContainer.Uri, ex);
        }

        return new EventHubReadiness.Ready(FullyQualifiedNamespace, hubName);
    }

    /// <summary>
    /// The failure Event Hubs and Blob Storage report is usually not the one that reached the caller - the SDK wraps it,
    /// often through an aggregation. Classification keys on the innermost exception, which is what says whether the hub
    /// was missing, the credential was refused, or the namespace was simply unreachable.
    /// </summary>
    internal EventHubReadiness ClassifyHubFailure(string hubName, Exception ex)
    {
        Exception root = Innermost(ex);
        return root switch
        {
            EventHubsException { Reason: EventHubsException.FailureReason.ResourceNotFound }
                => new EventHubReadiness.HubMissing(FullyQualifiedNamespace, hubName, ex),
            UnauthorizedAccessException or global::Azure.Identity.AuthenticationFailedException
                => new EventHubReadiness.AccessDenied(new EventHubAccessTarget.HubProperties(hubName), ex),
            _ when IsUnreachable(root) => new EventHubReadiness.NamespaceUnreachable(FullyQualifiedNamespace, ex),
            _ => new EventHubReadiness.Unclassified($"reading event hub '{hubName}'", ex),
        };
    }

    /// <summary>
    /// For the two checks that follow a successful hub properties read: the link was opened, so the namespace, the hub
    /// and the credential have all been proven - what is left to say is which thing was refused.
    /// </summary>
    internal EventHubReadiness ClassifyLinkFailure(
        EventHubAccessTarget target,
        Exception ex,
        Func<EventHubReadiness> missing,
        string step)
    {
        Exception root = Innermost(ex);
        return root switch
        {
            EventHubsException { Reason: EventHubsException.FailureReason.ResourceNotFound } => missing(),
            UnauthorizedAccessException or global::Azure.Identity.AuthenticationFailedException
                => new EventHubReadiness.AccessDenied(target, ex),
            _ when IsUnreachable(root) => new EventHubReadiness.NamespaceUnreachable(FullyQualifiedNamespace, ex),
            _ => new EventHubReadiness.Unclassified(step, ex),
        };
    }

    internal static EventHubReadiness ClassifyCheckpointFailure(Uri containerUri, Exception ex)
    {
        Exception root = Innermost(ex);
        return root switch
        {
            global::Azure.RequestFailedException { Status: 404 }
                => new EventHubReadiness.CheckpointContainerMissing(containerUri, ex),
            global::Azure.RequestFailedException { Status: 401 or 403 }
                => new EventHubReadiness.AccessDenied(new EventHubAccessTarget.CheckpointContainer(containerUri), ex),
            global::Azure.Identity.AuthenticationFailedException
                => new EventHubReadiness.AccessDenied(new EventHubAccessTarget.CheckpointContainer(containerUri), ex),
            _ when IsUnreachable(root) => new EventHubReadiness.CheckpointStoreUnreachable(containerUri, ex),
            _ => new EventHubReadiness.Unclassified($"listing checkpoint container '{containerUri}'", ex),
        };
    }

    /// <summary>
    /// Only the first inner exception of each aggregation is followed, so a later different cause
    /// is never seen. An empty aggregate is returned as it is.
    /// </summary>
    private static Exception Innermost(Exception ex) =>
        ex is AggregateException { InnerExceptions.Count: > 0 } aggregate
            ? Innermost(aggregate.InnerExceptions[0])
            : ex;

    /// <summary>
    /// Unlike Innermost, this walks InnerException all the way down, so a socket error wrapped in
    /// any exception still counts as unreachable.
    /// </summary>
    private static bool IsUnreachable(Exception ex) => ex switch
    {
        EventHubsException { Reason: EventHubsException.FailureReason.ServiceTimeout } => true,
        global::Azure.RequestFailedException { Status: 0 } => true,
        System.Net.Sockets.SocketException
        or System.IO.IOException
        or TimeoutException
        or System.Net.Http.HttpRequestException
        or OperationCanceledException => true,
        _ when ex.InnerException is not null => IsUnreachable(ex.InnerException),
        _ => false,
    };
}
