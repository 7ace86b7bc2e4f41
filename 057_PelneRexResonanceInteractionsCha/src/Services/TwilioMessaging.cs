/*
 * Starts and stops the process-wide SMS messaging transport, picking Event Hubs, SQS or Pub/Sub
 * from the configured MessagingProvider. It builds a publisher for outgoing send events and, when
 * consuming, four supervised consumers whose batches go to handlers that all write to one Event
 * Database store. A background inbox projection worker reads the tenants that store has written to
 * and feeds them through the projector. Transport state lives in static fields guarded by one
 * lock: Start fills them once, and Stop snapshots and clears them, then cancels, drains and
 * disposes what it took. A process-exit hook calls Stop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.SQS;
using Azure.Identity;
using Azure.Messaging.EventHubs;
using Azure.Messaging.EventHubs.Processor;
using Azure.Messaging.EventHubs.Producer;
using Azure.Storage.Blobs;
using Google.Cloud.PubSub.V1;
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling;
using PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling.Handlers;
using PelneRex.Resonance.Interactions.Channels.Twilio.Metrics;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Send;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Codec;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.EventHub;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.PubSub;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.Sqs;
using PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services;

/// <summary>
/// Process-wide facade over the Twilio transport and state layers. Running inside the
/// Execution Service or Queue Reader it owns the singular publisher, the inbox projection
/// worker and both ends of the transport (producer and consumers). This is a process
/// concept and is not tied to any particular tenant or DI scope; tests substitute any
/// component through the matching static <c>*Override</c> property.
/// </summary>
public static class TwilioMessaging
{
    /// <summary>
    /// Handed to ConsumerSupervisor for every consumer as its restart delay, so all four consumers
    /// share the same 30-second value.
    /// </summary>
    private static readonly TimeSpan ConsumerRestartDelay = TimeSpan.FromSeconds(30);

    /// <summary>
    /// Serialises Start and Stop over the transport fields below; the projector, event store and
    /// progress-store caches are filled outside it.
    /// </summary>
    private static readonly object Lock = new object();
    /// <summary>
    /// Read once without the lock as a fast path and again under it, so concurrent Start calls
    /// build the transport only once; Stop clears it.
    /// </summary>
    private static bool started;
    /// <summary>
    /// Kept apart from started because Stop resets started but must not cause a second ProcessExit
    /// subscription.
    /// </summary>
    private static bool processExitHookInstalled;
    /// <summary>
    /// Assigned by whichever Start*Transport ran; null means no transport is running and makes
    /// Publisher throw.
    /// </summary>
    private static ISendSmsPublisher? publisherInstance;
    private static ITwilioStateProjector? projectorInstance;
    private static ITwilioEventStore? eventDatabaseStoreInstance;
    /// <summary>
    /// One source per started transport; its token reaches the readiness checks, every consumer
    /// loop and the projection worker, so one Cancel in Stop ends all of them.
    /// </summary>
    private static CancellationTokenSource? consumersCts;
    /// <summary>
    /// Held so Stop can block until the worker's RunAsync has returned before disposing anything.
    /// </summary>
    private static Task? projectionWorkerTask;
    /// <summary>
    /// Set only by the SQS transport, because the publisher and all four SQS consumers share this
    /// one client; Stop disposes it after them.
    /// </summary>
    private static global::Amazon.SQS.IAmazonSQS? sharedSqsClient;
    /// <summary>
    /// Each consumer is paired with its supervisor loop task so Stop can first wait for the loop
    /// and then dispose the consumer it was reading from.
    /// </summary>
    private static readonly List<(IAsyncDisposable Consumer, Task Loop)> consumers = new();
    /// <summary>
    /// Built on the first GetSendProgressStore call that has no override, then reused for every
    /// later call.
    /// </summary>
    private static Func<ConnectionStrings, ISendProgressStore>? sendProgressStoreResolver;

    /// <summary>Test seam: substitute the projector before <see cref="Start"/> creates the worker.</summary>
    internal static ITwilioStateProjector? ProjectorOverride { get; set; }

    /// <summary>Test seam: substitute the Event Database store.</summary>
    internal static ITwilioEventStore? EventStoreOverride { get; set; }

    /// <summary>Test seam: substitute the in-flight checkpoint store behind <see cref="GetSendProgressStore"/>.</summary>
    internal static Func<ConnectionStrings, ISendProgressStore>? SendProgressStoreResolverOverride { get; set; }

    /// <summary>
    /// Test seam: substitute the delivery-status consumer handler before <see cref="Start"/>
    /// wires the consumers.
    /// </summary>
    internal static IDeliveryStatusEventHandler? DeliveryStatusHandlerOverride { get; set; }

    /// <summary>Test seam: substitute the inbound-message consumer handler before <see cref="Start"/>.</summary>
    internal static IInboundMessageHandler? InboundMessageHandlerOverride { get; set; }

    /// <summary>Test seam: substitute the link-click consumer handler before <see cref="Start"/>.</summary>
    internal static ILinkClickEventHandler? LinkClickHandlerOverride { get; set; }

    /// <summary>Test seam: substitute the send-result consumer handler before <see cref="Start"/>.</summary>
    internal static ISmsSendResultEventHandler? SendResultHandlerOverride { get; set; }

    public static ITwilioStateProjector Projector
    {
        get
        {
            // The override is checked on every read, ahead of the cache, so a test can set it at
            // any time and later reads return it.
            if (ProjectorOverride is not null)
            {
                return ProjectorOverride;
            }

            // The keyword and execution-results stores are built before the cache check, but only
            // those built on the first read reach the projector.
            var offerKeywordStore = new EfOfferKeywordStore(EfOfferKeywordStore.DefaultConnectionStringsResolver,
                EfOfferKeywordStore.DefaultDataContextFactory,
                AppSettingsLoggerFactory.Instance.CreateLogger<EfOfferKeywordStore>());

            var channelExecutionResultsStore = new EfChannelExecutionResultsStore(
                EfChannelExecutionResultsStore.DefaultConnectionStringsResolver,
                EfChannelExecutionResultsStore.DefaultDataContextFactory,
                AppSettingsLoggerFactory.Instance.CreateLogger<EfChannelExecutionResultsStore>());

            // The projector is created once and cached; later reads return the same instance until
            // the process ends, and Stop does not clear it.
            return projectorInstance ??= new TwilioStateProjector(TwilioStateProjector.DefaultLockProviderResolver(AppSettingsLoggerFactory.Instance),
                AppSettingsLoggerFactory.Instance.CreateLogger<TwilioStateProjector>(),
                offerKeywordStore: offerKeywordStore,
                channelExecutionResultsStore: channelExecutionResultsStore);
        }
    }

    /// <summary>
    /// The override wins on every read; otherwise one TwilioEventStore is cached, and because Start
    /// passes it to all four handlers and the worker reads its WrittenTenants, they share its
    /// state.
    /// </summary>
    public static ITwilioEventStore EventDatabaseStore => EventStoreOverride ?? (eventDatabaseStoreInstance ??=
        new TwilioEventStore(TwilioEventStore.DefaultTenantResolver,
            AppSettingsLoggerFactory.Instance.CreateLogger<TwilioEventStore>()));

    /// <summary>
    /// The in-flight checkpoint store for <paramref name="connectionStrings"/>.
    /// </summary>
    public static ISendProgressStore GetSendProgressStore(ConnectionStrings connectionStrings)
    {
        // A test override replaces the resolver entirely; the cached default resolver is then
        // neither built nor used.
        if (SendProgressStoreResolverOverride is not null)
        {
            return SendProgressStoreResolverOverride(connectionStrings);
        }

        sendProgressStoreResolver ??= SendProgressStore.DefaultResolver(AppSettingsLoggerFactory.Instance);
        // The resolver runs once per call with the caller's connection strings, so the result
        // depends on those strings and on what the resolver returns.
        return sendProgressStoreResolver(connectionStrings);
    }

    /// <summary>
    /// Singular publisher. It exists only where a transport has been started; in any other
    /// host this throws, which is the signal that the caller is in the wrong process.
    /// </summary>
    public static ISendSmsPublisher Publisher => publisherInstance
        ?? throw new InvalidOperationException(
            $"{nameof(TwilioMessaging)} has no publisher in host '{AppSettingsConfig.ProcessName}'. It is built only in the " +
            $"Execution Service and the Queue Reader, and only when Plugins.Twilio.{nameof(TwilioSettings.MessagingProvider)} names a transport.");

    /// <remarks>
    /// Builds the transport, wires the consumer handlers to the singular Event Database store,
    /// and starts the inbox projection worker once per process. Repeat calls are ignored.
    /// </remarks>
    /// <exception cref="PelneRexException">
    /// A setting the configured transport needs is missing.
    /// </exception>
    public static void Start(TwilioMessagingRole role)
    {
        // The role decides two things: whether the four consumers are created and whether the
        // inbox projection worker starts. A SendOnly host still gets a publisher.
        bool withConsumers;
        switch (role)
        {
            case TwilioMessagingRole.SendAndConsume:
                withConsumers = true;
                break;
            case TwilioMessagingRole.SendOnly:
                withConsumers = false;
                break;
            // Returns before the started check, so a None role never takes the lock or touches
            // state, even if another caller has already started the transport.
            case TwilioMessagingRole.None:
                // Nothing to wire: no transport on this host. The projector and Event Database
                // already build on demand and are ready to serve.
                return;
            default:
                // Reached only for a role value outside the three named cases.
                throw new UnreachableException("Unhandled TwilioMessagingRole subtype.");
        }

        // Fast path that skips the lock once a previous Start has finished; the second check
        // inside the lock covers callers that raced past this one.
        if (started)
        {
            return;
        }

        lock (Lock)
        {
            if (started)
            {
                return;
            }

            // The plugin settings are read once here, so a Start after Stop picks up whatever the
            // configuration holds at that moment.
            var twilio = AppSettingsConfig.Plugins.Twilio;

            // One envelope codec and one send codec are shared by the publisher and, through the
            // builders, by every consumer of this start.
            var envelopeCodec = new AvroEnvelopeCodec();
            var sendCodec = new AvroCodec<SmsSendEvent>();

            // Every default handler receives this same store instance, so all four event types
            // land in one store whose WrittenTenants the projection worker later reads.
            var eventDatabaseStore = EventDatabaseStore;
            var deliveryStatusHandler = DeliveryStatusHandlerOverride
                ?? new DeliveryStatusEventDatabaseHandler(eventDatabaseStore,
                    AppSettingsLoggerFactory.Instance.CreateLogger<DeliveryStatusEventDatabaseHandler>());
            var inboundMessageHandler = InboundMessageHandlerOverride
                ?? new InboundMessageEventDatabaseHandler(eventDatabaseStore,
                    AppSettingsLoggerFactory.Instance.CreateLogger<InboundMessageEventDatabaseHandler>());
            var linkClickHandler = LinkClickHandlerOverride
                ?? new LinkClickEventDatabaseHandler(eventDatabaseStore,
                    AppSettingsLoggerFactory.Instance.CreateLogger<LinkClickEventDatabaseHandler>());
            var sendResultHandler = SendResultHandlerOverride
                ?? new SmsSendResultEventDatabaseHandler(eventDatabaseStore,
                    AppSettingsLoggerFactory.Instance.CreateLogger<SmsSendResultEventDatabaseHandler>());

            // Cancels a source left by an earlier Start that threw after creating it, ending any
            // loops that attempt started, before a fresh source replaces it.
            consumersCts?.Cancel();
            consumersCts = new CancellationTokenSource();

            // The provider string must match one of the three names exactly, for example "SnsSqs";
            // a setting of "sqs" falls to the default branch.
            switch (twilio.MessagingProvider)
            {
                case "EventHub":
                    StartEventHubTransport(twilio.EventHubs, envelopeCodec, sendCodec, deliveryStatusHandler,
                        inboundMessageHandler, linkClickHandler, sendResultHandler, withConsumers, consumersCts.Token);
                    break;
                case "SnsSqs":
                    StartSqsTransport(twilio.Sqs, envelopeCodec, sendCodec, deliveryStatusHandler,
                        inboundMessageHandler, linkClickHandler, sendResultHandler, withConsumers, consumersCts.Token);
                    break;
                case "PubSub":
                    StartPubSubTransport(twilio.PubSub, envelopeCodec, sendCodec, deliveryStatusHandler,
                        inboundMessageHandler, linkClickHandler, sendResultHandler, withConsumers, consumersCts.Token);
                    break;
                default:
                    // An unknown or empty provider leaves without a publisher, consumers, worker
                    // or exit hook, and with started still false, so Publisher keeps throwing and
                    // a later Start tries again.
                    return;
            }

            // The worker projects what the consumers write, so it runs only in SendAndConsume; a
            // SendOnly Start over EventHub builds the publisher and probe and nothing else.
            if (withConsumers)
            {
                StartInboxProjectionWorker(consumersCts.Token);
            }

            // Installed only after a transport started without throwing, so a failed Start leaves
            // no ProcessExit subscription behind.
            InstallProcessExitHook();
            // Set last, and only after the transport started without throwing. A PelneRexException
            // from a missing setting leaves started false, so a later Start tries again. Any
            // publisher or consumers already assigned by the failed attempt stay in the static
            // fields until Stop.
            started = true;
        }
    }

    private static void StartEventHubTransport(
        TwilioEventHubsSettings ehSettings,
        IEnvelopeCodec envelopeCodec,
        IWireCodec<SmsSendEvent> sendCodec,
        IDeliveryStatusEventHandler deliveryStatusHandler,
        IInboundMessageHandler inboundMessageHandler,
        ILinkClickEventHandler linkClickHandler,
        ISmsSendResultEventHandler sendResultHandler,
        bool withConsumers,
        CancellationToken cancellationToken)
    {
        // One credential is shared by the producer, the readiness probe, the processors and the
        // probe blob containers.
        var credential = new DefaultAzureCredential();
        var inputHubName = ehSettings.InputHub?.Name;
        // BuildProducer throws before this assignment when the hub name or namespace is missing,
        // so a configuration error here leaves publisherInstance unchanged.
        publisherInstance = new EventHubPublisher(BuildProducer(ehSettings, inputHubName, credential), envelopeCodec, sendCodec);

        var probe = BuildReadinessProbe(ehSettings, credential);
        // The publish check runs detached and is never awaited; a NotReady result is logged and
        // Start continues, so sends are not blocked by a failing check.
        _ = Task.Run(() => ReportEventHubPublishReadinessAsync(probe, inputHubName, cancellationToken), cancellationToken);

        if (!withConsumers)
        {
            return;
        }

        // Each consumer group is checked only inside BuildEhConsumer; if, for example, the
        // link-click group is missing, the delivery-status and inbound-message consumers are
        // already running and listed when the exception leaves Start.
        var outputHub = ehSettings.OutputHub;
        consumers.Add(StartSupervisedConsumer<DeliveryStatusEvent>("delivery-status",
            BuildEhConsumer<DeliveryStatusEvent>("delivery-status", outputHub?.DeliveryStatusConsumerGroup, ehSettings, credential, probe, envelopeCodec),
            deliveryStatusHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<InboundMessageEvent>("inbound-message",
            BuildEhConsumer<InboundMessageEvent>("inbound-message", outputHub?.InboundMessageConsumerGroup, ehSettings, credential, probe, envelopeCodec),
            inboundMessageHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<LinkClickEvent>("link-click",
            BuildEhConsumer<LinkClickEvent>("link-click", outputHub?.LinkClickConsumerGroup, ehSettings, credential, probe, envelopeCodec),
            linkClickHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<SmsSendResultEvent>("send-result",
            BuildEhConsumer<SmsSendResultEvent>("send-result", outputHub?.SendResultConsumerGroup, ehSettings, credential, probe, envelopeCodec),
            sendResultHandler.HandleAsync,
            cancellationToken));
    }

    private static void StartSqsTransport(
        TwilioSqsSettings sqsSettings,
        IEnvelopeCodec envelopeCodec,
        IWireCodec<SmsSendEvent> sendCodec,
        IDeliveryStatusEventHandler deliveryStatusHandler,
        IInboundMessageHandler inboundMessageHandler,
        ILinkClickEventHandler linkClickHandler,
        ISmsSendResultEventHandler sendResultHandler,
        bool withConsumers,
        CancellationToken cancellationToken)
    {
        // Both required settings are checked before any client or publisher is built, so a missing
        // one throws without assigning any static field.
        if (string.IsNullOrWhiteSpace(sqsSettings.Region))
        {
            throw new PelneRexException("Plugins.Twilio.Sqs.Region is not configured.");
        }

        if (string.IsNullOrWhiteSpace(sqsSettings.InputQueueUrl))
        {
            throw new PelneRexException("Plugins.Twilio.Sqs.InputQueueUrl is not configured.");
        }

        var region = RegionEndpoint.GetBySystemName(sqsSettings.Region);
        var sqsClient = new AmazonSQSClient(region);
        // Stored before the publisher is built so that Stop disposes it even when only the
        // publisher uses it.
        sharedSqsClient = sqsClient;
        publisherInstance = new AwsPublisher(sqsClient, envelopeCodec, sendCodec, sqsSettings.InputQueueUrl);

        // Detached like the other readiness checks; the queue URL was verified as non-blank above.
        _ = Task.Run(() => ReportSqsPublishReadinessAsync(sqsClient, sqsSettings.InputQueueUrl, cancellationToken), cancellationToken);

        if (!withConsumers)
        {
            return;
        }

        // All four consumers reuse the publisher's client; each output queue URL is checked in
        // BuildSqsConsumer, so a blank one throws after the earlier consumers were added.
        consumers.Add(StartSupervisedConsumer<DeliveryStatusEvent>("delivery-status",
            BuildSqsConsumer<DeliveryStatusEvent>(sqsClient, sqsSettings.OutputDeliveryStatusQueueUrl, envelopeCodec),
            deliveryStatusHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<InboundMessageEvent>("inbound-message",
            BuildSqsConsumer<InboundMessageEvent>(sqsClient, sqsSettings.OutputInboundMessageQueueUrl, envelopeCodec),
            inboundMessageHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<LinkClickEvent>("link-click",
            BuildSqsConsumer<LinkClickEvent>(sqsClient, sqsSettings.OutputLinkClickQueueUrl, envelopeCodec),
            linkClickHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<SmsSendResultEvent>("send-result",
            BuildSqsConsumer<SmsSendResultEvent>(sqsClient, sqsSettings.OutputSendResultQueueUrl, envelopeCodec),
            sendResultHandler.HandleAsync,
            cancellationToken));
    }

    private static void StartPubSubTransport(
        TwilioPubSubSettings pubSubSettings,
        IEnvelopeCodec envelopeCodec,
        IWireCodec<SmsSendEvent> sendCodec,
        IDeliveryStatusEventHandler deliveryStatusHandler,
        IInboundMessageHandler inboundMessageHandler,
        ILinkClickEventHandler linkClickHandler,
        ISmsSendResultEventHandler sendResultHandler,
        bool withConsumers,
        CancellationToken cancellationToken)
    {
        // Only the input topic is checked up front; each subscription is checked when its consumer
        // is built.
        if (string.IsNullOrWhiteSpace(pubSubSettings.InputTopic))
        {
            throw new PelneRexException("Plugins.Twilio.PubSub.InputTopic is not configured.");
        }

        // TopicName.Parse throws when the setting is not a full topic resource name, and this
        // happens before the publisher is assigned.
        var topicName = TopicName.Parse(pubSubSettings.InputTopic);
        // The publisher client is built from the topic alone, so the client library's default
        // credentials are used.
        publisherInstance = new PubSubPublisher(new PublisherClientBuilder { TopicName = topicName }.Build(),
            envelopeCodec,
            sendCodec,
            AppSettingsLoggerFactory.Instance);

        _ = Task.Run(() => ReportPubSubPublishReadinessAsync(topicName, cancellationToken), cancellationToken);

        if (!withConsumers)
        {
            return;
        }

        // One subscriber API client is created and shared by all four consumers; it is created
        // only when consumers are wanted.
        var subscriberClient = SubscriberServiceApiClient.Create();
        consumers.Add(StartSupervisedConsumer<DeliveryStatusEvent>("delivery-status",
            BuildPubSubConsumer<DeliveryStatusEvent>(subscriberClient, pubSubSettings.OutputDeliveryStatusSubscription, envelopeCodec),
            deliveryStatusHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<InboundMessageEvent>("inbound-message",
            BuildPubSubConsumer<InboundMessageEvent>(subscriberClient, pubSubSettings.OutputInboundMessageSubscription, envelopeCodec),
            inboundMessageHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<LinkClickEvent>("link-click",
            BuildPubSubConsumer<LinkClickEvent>(subscriberClient, pubSubSettings.OutputLinkClickSubscription, envelopeCodec),
            linkClickHandler.HandleAsync,
            cancellationToken));
        consumers.Add(StartSupervisedConsumer<SmsSendResultEvent>("send-result",
            BuildPubSubConsumer<SmsSendResultEvent>(subscriberClient, pubSubSettings.OutputSendResultSubscription, envelopeCodec),
            sendResultHandler.HandleAsync,
            cancellationToken));
    }

    /// <summary>
    /// Cancels the consumers and the projection worker, waits for them to finish, and disposes
    /// the consumers, the publisher and the shared SQS client. A later Start builds them anew.
    /// </summary>
    public static void Stop()
    {
        // These locals receive the fields under the lock so that the slow waiting and disposal
        // below run without holding it.
        ISendSmsPublisher? publisher;
        CancellationTokenSource? cts;
        List<(IAsyncDisposable Consumer, Task Loop)> consumersSnapshot;
        Task? worker;
        global::Amazon.SQS.IAmazonSQS? sqsClient;

        lock (Lock)
        {
            publisher = publisherInstance;
            cts = consumersCts;
            // A copy is taken because the list is cleared right after and a later Start may refill
            // it while this Stop is still draining.
            consumersSnapshot = consumers.ToList();
            worker = projectionWorkerTask;
            sqsClient = sharedSqsClient;

            publisherInstance = null;
            consumersCts = null;
            consumers.Clear();
            projectionWorkerTask = null;
            sharedSqsClient = null;
            // Cleared together with the fields, so once the lock is released a concurrent Start
            // can build a new transport. A Stop with nothing started, or a second Stop, only finds
            // nulls and an empty list here and does nothing more.
            started = false;
        }

        // One cancel reaches every loop and the worker, since all of them were given this source's
        // token.
        if (cts is not null)
        {
            try { cts.Cancel(); } catch { /* already cancelled */ }
        }

        if (worker is not null)
        {
            try
            {
                // Blocks until the worker ends; GetAwaiter().GetResult() rethrows the task's own
                // exception rather than an AggregateException, which lets the catch clauses below
                // match it.
                worker.GetAwaiter().GetResult();
            }
            catch (OperationCanceledException)
            {
                // Expected: RunAsync returns on cancel.
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shutdown continues, so one failing part does not
                // stop the rest from being drained and disposed.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        // A loop whose Task.Run saw the token already cancelled never ran and ends cancelled;
        // waiting on it throws OperationCanceledException, which is caught below.
        foreach (var entry in consumersSnapshot)
        {
            try
            {
                entry.Loop.GetAwaiter().GetResult();
            }
            catch (OperationCanceledException)
            {
                // Expected: RunAsync returned on cancel.
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        // Consumers are disposed only after every loop has ended, so no loop is still reading from
        // a consumer while it is disposed.
        foreach (var entry in consumersSnapshot)
        {
            try
            {
                entry.Consumer.DisposeAsync().AsTask().GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        // The publisher is disposed after the consumers; on SQS they all share the client disposed
        // next, which therefore goes last.
        if (publisher is not null)
        {
            try
            {
                publisher.DisposeAsync().AsTask().GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        if (sqsClient is not null)
        {
            try
            {
                sqsClient.Dispose();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        // The source is disposed only after every task that held its token has finished.
        cts?.Dispose();
    }

    /// <summary>
    /// Runs a consumer under <see cref="ConsumerSupervisor"/> as its own process-lifetime loop,
    /// and returns it with that loop so <see cref="Stop"/> can drain and dispose it.
    /// </summary>
    private static (IAsyncDisposable Consumer, Task Loop) StartSupervisedConsumer<T>(
        string name,
        IBatchInputConsumer<T> consumer,
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        CancellationToken cancellationToken)
    {
        // The logger category is the supervisor's full type name, so all four supervised consumers
        // log under one category.
        var logger = AppSettingsLoggerFactory.Instance.CreateLogger(typeof(ConsumerSupervisor).FullName!);

        // The loop is started on the thread pool so Start does not wait on consumption; the same
        // token both gates Task.Run and is passed to SuperviseAsync.
        var loop = Task.Run(() => ConsumerSupervisor.SuperviseAsync(name, consumer, handler, logger, ConsumerRestartDelay, cancellationToken), cancellationToken);

        // The consumer is returned with its loop so Stop can wait on one and then dispose the
        // other.
        return (consumer, loop);
    }

    private static EventHubBatchInputConsumer<T> BuildEhConsumer<T>(
        string eventType,
        string? consumerGroup,
        TwilioEventHubsSettings settings,
        DefaultAzureCredential credential,
        EventHubReadinessProbe probe,
        IEnvelopeCodec envelopeCodec)
    {
        // Checked first so a blank group throws before any processor or blob client is created for
        // this event type.
        if (string.IsNullOrWhiteSpace(consumerGroup))
        {
            throw new PelneRexException($"Plugins.Twilio.EventHubs.OutputHub consumer group is not configured for the '{eventType}' event type.");
        }

        // BuildOutputProcessor also checks the output hub name, namespace and checkpoint settings,
        // so once it returns, the OutputHub.Name! and Checkpointing! uses in this method and its
        // callback hold non-null values.
        var outputProcessor = BuildOutputProcessor(settings, consumerGroup, credential);
        // A separate container client with the short-retry probe options is used for the readiness
        // check, while the processor keeps its own client with default options.
        var probeContainer = new BlobContainerClient(CheckpointContainerUri(settings), credential, ProbeBlobClientOptions());

        return new EventHubBatchInputConsumer<T>(outputProcessor,
            new AvroCodec<T>(),
            envelopeCodec,
            eventType,
            AppSettingsLoggerFactory.Instance.CreateLogger<EventHubBatchInputConsumer<T>>(),
            cancellationToken => probe.CheckConsumeSourceAsync(settings.OutputHub!.Name!, consumerGroup, probeContainer, cancellationToken));
    }

    private static SqsBatchInputConsumer<T> BuildSqsConsumer<T>(
        global::Amazon.SQS.IAmazonSQS sqsClient,
        string? queueUrl,
        IEnvelopeCodec envelopeCodec)
    {
        // A blank URL throws with the event type's name, for example DeliveryStatusEvent.
        if (string.IsNullOrWhiteSpace(queueUrl))
        {
            throw new PelneRexException($"Plugins.Twilio.Sqs queue URL is not configured for {typeof(T).Name}.");
        }

        // Each consumer gets its own AvroCodec for T but shares the SQS client and envelope codec
        // with the others.
        return new SqsBatchInputConsumer<T>(sqsClient,
            new AvroCodec<T>(),
            envelopeCodec,
            queueUrl,
            AppSettingsLoggerFactory.Instance.CreateLogger<SqsBatchInputConsumer<T>>());
    }

    private static PubSubBatchInputConsumer<T> BuildPubSubConsumer<T>(
        SubscriberServiceApiClient subscriberClient,
        string? subscription,
        IEnvelopeCodec envelopeCodec)
    {
        // A blank subscription throws with the event type's name, like the SQS builder does.
        if (string.IsNullOrWhiteSpace(subscription))
        {
            throw new PelneRexException($"Plugins.Twilio.PubSub subscription is not configured for {typeof(T).Name}.");
        }

        return new PubSubBatchInputConsumer<T>(subscriberClient,
            new AvroCodec<T>(),
            envelopeCodec,
            subscription,
            AppSettingsLoggerFactory.Instance.CreateLogger<PubSubBatchInputConsumer<T>>());
    }

    // The worker scans the tenants the Event Database store has written to.
    private static void StartInboxProjectionWorker(CancellationToken cancellationToken)
    {
        // The lookup is built fresh for each worker, so a Start after Stop gets a new one.
        var executionLookup = new EfTwilioExecutionLookup(EfTwilioExecutionLookup.DefaultDataContextFactory,
            EfTwilioExecutionLookup.DefaultChannelsResolver,
            AppSettingsLoggerFactory.Instance.CreateLogger<EfTwilioExecutionLookup>());

        var worker = new TwilioInboxProjectionWorker(
            Projector,
            () => EventDatabaseStore.WrittenTenants,
            executionLookup,
            TwilioInboxProjectionWorker.DefaultConnectionStringsResolver,
            TwilioInboxProjectionWorker.DefaultDatabaseObjectsResolver,
            TwilioProjectionStore.DefaultResolver,
            ex => LoggerHelper.HandleException(ex, "Business Error"),
            AppSettingsLoggerFactory.Instance.CreateLogger<TwilioInboxProjectionWorker>());

        // The handle is kept in projectionWorkerTask so Stop can wait for RunAsync to return.
        projectionWorkerTask = Task.Run(() => worker.RunAsync(cancellationToken), cancellationToken);
    }

    /// <summary>
    /// NotNull tells the compiler that hubName is non-null after a normal return, because a blank
    /// value throws first.
    /// </summary>
    private static EventHubProducerClient BuildProducer(TwilioEventHubsSettings settings, [NotNull] string? hubName, DefaultAzureCredential credential)
    {
        if (string.IsNullOrWhiteSpace(hubName))
        {
            throw new PelneRexException("Plugins.Twilio.EventHubs hub name is not configured.");
        }

        if (string.IsNullOrWhiteSpace(settings.FullyQualifiedNamespace))
        {
            throw new PelneRexException("Plugins.Twilio.EventHubs.FullyQualifiedNamespace is not configured.");
        }

        return new EventHubProducerClient(settings.FullyQualifiedNamespace, hubName, credential);
    }

    // The processor subscribes with the consumer group it is given.
    private static EventProcessorClient BuildOutputProcessor(TwilioEventHubsSettings settings, string consumerGroup, DefaultAzureCredential credential)
    {
        // All four settings are checked together and reported in one message, so the message does
        // not say which one is missing.
        if (string.IsNullOrWhiteSpace(settings.OutputHub?.Name)
            || string.IsNullOrWhiteSpace(settings.Checkpointing?.BlobServiceUri)
            || string.IsNullOrWhiteSpace(settings.Checkpointing?.BlobContainerName)
            || string.IsNullOrWhiteSpace(settings.FullyQualifiedNamespace))
        {
            throw new PelneRexException("Plugins.Twilio.EventHubs.OutputHub.Name / FullyQualifiedNamespace / Checkpointing.* must be configured.");
        }

        // This container client uses default options, unlike the probe container built in
        // BuildEhConsumer with ProbeBlobClientOptions.
        return new EventProcessorClient(new BlobContainerClient(CheckpointContainerUri(settings), credential),
            consumerGroup,
            settings.FullyQualifiedNamespace,
            settings.OutputHub.Name,
            credential);
    }

    // Connections are built with the same credential the transport uses.
    private static EventHubReadinessProbe BuildReadinessProbe(TwilioEventHubsSettings settings, DefaultAzureCredential credential) =>
        new(settings.FullyQualifiedNamespace,
            hubName => new EventHubConnection(settings.FullyQualifiedNamespace, hubName, credential));

    /// <summary>
    /// TrimEnd removes every trailing slash from the service URI before one slash and the container
    /// name are added, so a service URI with or without a trailing slash yields the same container
    /// URI.
    /// </summary>
    private static Uri CheckpointContainerUri(TwilioEventHubsSettings settings) =>
        new($"{settings.Checkpointing!.BlobServiceUri!.TrimEnd('/')}/{settings.Checkpointing.BlobContainerName}");

    /// <summary>
    /// One retry and a 15-second network timeout make a probe fail quickly instead of waiting
    /// through the blob client's default retries.
    /// </summary>
    private static BlobClientOptions ProbeBlobClientOptions() =>
        new()
        {
            Retry = { MaxRetries = 1, NetworkTimeout = TimeSpan.FromSeconds(15) },
        };

    private static async Task ReportEventHubPublishReadinessAsync(EventHubReadinessProbe probe, string? hubName, CancellationToken cancellationToken)
    {
        // The probe's result is matched against its two known subtypes; any other subtype throws
        // inside the detached task.
        switch (await probe.CheckPublishTargetAsync(hubName, cancellationToken))
        {
            case EventHubReadiness.Ready:
                break;
            case EventHubReadiness.NotReady notReady:
                // The problem is logged under the publisher's category and wrapped in an exception
                // for the log entry only; nothing is thrown to the sender.
                AppSettingsLoggerFactory.Instance.CreateLogger<EventHubPublisher>().LogError(new EventHubNotReadyException(notReady), "Event Hubs publisher cannot send: {Problem}", notReady.Describe());
                break;
            default:
                throw new UnreachableException("Unhandled EventHubReadiness subtype.");
        }
    }

    private static async Task ReportSqsPublishReadinessAsync(global::Amazon.SQS.IAmazonSQS sqs, string queueUrl, CancellationToken cancellationToken)
    {
        // Same pattern as the Event Hubs check: Ready is silent and NotReady becomes one error log
        // entry under the AwsPublisher category.
        switch (await SqsReadiness.CheckPublishTargetAsync(sqs, queueUrl, cancellationToken))
        {
            case SqsReadiness.Ready:
                break;
            case SqsReadiness.NotReady notReady:
                AppSettingsLoggerFactory.Instance.CreateLogger<AwsPublisher>().LogError(new SqsFailureException(notReady.Failure), "SQS publisher cannot send: {Problem}", notReady.Failure.Describe());
                break;
            default:
                throw new UnreachableException("Unhandled SqsReadiness subtype.");
        }
    }

    private static async Task ReportPubSubPublishReadinessAsync(TopicName topic, CancellationToken cancellationToken)
    {
        switch (await CheckPubSubPublishTargetAsync(topic, cancellationToken))
        {
            case PubSubReadiness.Ready:
                break;
            case PubSubReadiness.NotReady notReady:
                // The failure's own description fills the Problem placeholder, and the exception
                // is wrapped only so that it appears in the log.
                AppSettingsLoggerFactory.Instance.CreateLogger<PubSubPublisher>().LogError(new PubSubFailureException(notReady.Failure), "Pub/Sub publisher cannot publish: {Problem}", notReady.Failure.Describe());
                break;
            default:
                throw new UnreachableException("Unhandled PubSubReadiness subtype.");
        }
    }

    private static async Task<PubSubReadiness> CheckPubSubPublishTargetAsync(TopicName topic, CancellationToken cancellationToken)
    {
        PublisherServiceApiClient publisherClient;
        try
        {
            // The admin client is created here rather than taken from the publisher, so any
            // failure to create it is reported as a publish readiness problem.
            publisherClient = await PublisherServiceApiClient.CreateAsync(cancellationToken);
        }
        catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
        {
            return new PubSubReadiness.NotReady(PubSubFailure.From(new PubSubAction.Publish(), topic.ToString(), ex));
        }

        // Once the client exists, the topic check itself is delegated, and exceptions from it are
        // not wrapped here.
        return await PubSubReadiness.CheckPublishTargetAsync(publisherClient, topic, cancellationToken);
    }

    // Runs Stop() at AppDomain.ProcessExit. The subscription is made once per process; the
    // flag is never reset, so a Start() after Stop() does not subscribe again.
    private static void InstallProcessExitHook()
    {
        // Called only from Start while Lock is held, so the check and the set below cannot race
        // with another Start.
        if (processExitHookInstalled)
        {
            return;
        }

        processExitHookInstalled = true;
        // The handler calls the same Stop as an explicit shutdown, so a process that called Stop
        // itself runs it again here and finds nothing left to stop.
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Stop();
    }
}
