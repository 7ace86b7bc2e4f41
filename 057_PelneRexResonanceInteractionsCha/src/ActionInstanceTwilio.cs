/*
 * Sends SMS and MMS messages for an offer through a message publisher in four ways: a resumable
 * batch over sampled contact rows, seed sends, test sends to supplied numbers, and realtime sends
 * per trigger. Every way takes the same path. A content renderer turns a cache record into typed
 * messages. A send-event factory then turns each message into an event or a skip result, checked
 * against a channel context that holds the correlation ID, the unsubscribed numbers and the
 * fulfillment pass, and the events are published. The renderer, the MMS uploader and the
 * unsubscribe set are created on first use and kept on the instance. Embedded MMS images are
 * uploaded once per instance before content tags are composed.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Content;
using PelneRex.Resonance.Interactions.Channels.Twilio.Content.Mms;
using PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Send;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;
using PelneRex.Resonance.Interactions.Channels.Twilio.Suppression;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using PluginResources = PelneRex.Plugins.Globalization.Shared;
using SharedResources = PelneRex.Shared.Globalization.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    /// <summary>
    /// Twilio SMS channel engine: renders offer content into SMS/MMS messages, uploads embedded MMS images, and
    /// publishes send events for campaign, seed, test and realtime-trigger fulfillment.
    /// </summary>
    public partial class ActionInstanceTwilio : ActionInstanceChannelExecutionTemplatingBase
    {
        /// <summary>
        /// Long (int64) - optional. Per-row ID within a workflow. Used by Twilio for individual delivery tracking.
        /// </summary>
        public const string RPContactId = "RPContactID";

        /// <summary>Task entry behind the seed-send step.</summary>
        private const string SeedTaskName = "tskSd";

        /// <summary>
        /// The fulfillment pass: the instance's iteration number, or its wave when the iteration number is still 1
        /// and the wave is past the first. Pass 1 when no process instance is set.
        /// </summary>
        private int FulfillmentPass
        {
            get
            {
                // Without a process instance there is no iteration or wave to read, so every send
                // counts as pass 1.
                if (ProcessInstance == null)
                {
                    return 1;
                }

                // An instance that is not an audience instance, or that reports no iteration
                // number, counts as iteration 1.
                var iterationNumber = (ProcessInstance as IAudienceInstance)?.IterationNumber ?? 1;
                // The wave is used only while the iteration is still 1. Iteration 1 with wave 3
                // gives pass 3, iteration 2 with wave 5 gives pass 2, and iteration 1 with wave 1
                // gives pass 1. The pass feeds the progress store, idempotency keys and channel
                // contexts, so a different pass reads its own resume position.
                return iterationNumber == 1 && ProcessInstance.Wave > 1 ? ProcessInstance.Wave : iterationNumber;
            }
        }

        /// <summary>
        /// Backing field for LastSuccessfulID. It starts empty, and in this code only the property
        /// setter writes it, so every change raises a notification.
        /// </summary>
        private string _lastSuccessfulId = string.Empty;

        /// <summary>Engine default: the suppression store and seed sender are built over the process instance when used.</summary>
        public ActionInstanceTwilio()
            : this(suppressionStore: null, seedSender: null)
        {
        }

        /// <summary>Constructs the engine with an optional suppression store and seed sender in place of the defaults.</summary>
        internal ActionInstanceTwilio(
            PelneRex.Resonance.Interactions.Channels.Twilio.Suppression.ITwilioSuppressionStore suppressionStore,
            PelneRex.Resonance.Interactions.Channels.Twilio.Send.ISeedSender seedSender)
        {
            // Either argument may be null. The SeedSender and SuppressionStore properties then
            // build their defaults over the process instance when they are read, not here, because
            // the process instance may not be populated yet at construction.
            InjectedSuppressionStore = suppressionStore;
            InjectedSeedSender = seedSender;
            // One asset store per engine, handed to both the content renderer and the MMS uploader
            // so both work against the same object.
            MmsAssetStore = new TwilioMmsAssetStore();
        }

        /// <summary>Injected suppression store (see the internal constructor).</summary>
        private PelneRex.Resonance.Interactions.Channels.Twilio.Suppression.ITwilioSuppressionStore InjectedSuppressionStore { get; }

        /// <summary>Injected seed sender (see the internal constructor).</summary>
        private PelneRex.Resonance.Interactions.Channels.Twilio.Send.ISeedSender InjectedSeedSender { get; }

        /// <summary>Either the injected seed sender, else one built over this instance's operational database and the process-wide publisher.</summary>
        private PelneRex.Resonance.Interactions.Channels.Twilio.Send.ISeedSender SeedSender =>
            InjectedSeedSender ?? new PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging.SeedSender(
                new SeedStore(ProcessInstance.OperationalDatabase.ConnectionString),
                TwilioMessaging.Publisher,
                NewSyntheticTestExecutionId);

        /// <summary>Either the injected suppression store, else a store over the instance's main database.</summary>
        private PelneRex.Resonance.Interactions.Channels.Twilio.Suppression.ITwilioSuppressionStore SuppressionStore =>
            InjectedSuppressionStore ?? new TwilioSuppressionStore(ProcessInstance.MainDatabase, ProcessInstance.QueryGenerator);

        /// <summary>MMS asset store shared by the content renderer and the MMS uploader.</summary>
        private TwilioMmsAssetStore MmsAssetStore { get; }

        /// <summary>
        /// Null until ContentRenderer is first read. After that the same renderer, with the context
        /// captured at that moment, is reused for the rest of this instance's life.
        /// </summary>
        private TwilioContentRenderer CachedContentRenderer { get; set; }

        /// <summary>
        /// The renderer over this run's configuration, created once per engine instance.
        /// </summary>
        private TwilioContentRenderer ContentRenderer => CachedContentRenderer ??= new TwilioContentRenderer(BuildRenderContext(), MmsAssetStore, null);

        /// <summary>
        /// Captures rendering inputs at the time of the call: value fields such as
        /// ChannelExecutionId and IsTestFulfillmentInstance are copied, so later changes are not
        /// seen by the cached renderer. The delegates call back into this instance, so logging,
        /// link rendering and base content tags still go through the engine.
        /// </summary>
        private TwilioRenderContext BuildRenderContext()
        {
            // Fails with a clear message, not a null reference, when the renderer is requested too
            // early.
            var instance = ProcessInstance ?? throw new InvalidOperationException("Content renderer requested before the framework populated ProcessInstance.");
            // Direct casts here. An action that is not a channel execution, a non-Twilio channel
            // or a non-SMS template throws InvalidCastException, instead of being skipped as the
            // send entry points do.
            var actionExecution = (ActionChannelExecution)ProcessAction;
            var channel = (ChannelTwilio)actionExecution.Channel;
            return new TwilioRenderContext
            {
                Template = (SMSTemplate)actionExecution.OfferTemplate,
                IsUrlShortenerWebAdaptorSupported = channel.IsURLShortenerWebAdaptorSupported,
                WebAdaptors = channel.WebAdaptors,
                IsDocumentDatabase = IsDocumentDatabase,
                QueryGenerator = instance.QueryGenerator,
                OperationalDatabaseConnectionString = instance.OperationalDatabase.ConnectionString,
                OpsDatabaseConnectionString = instance.ConnectionStrings?.OperationDatabase,
                ClientId = instance.DatabaseObjects.ClientID,
                ChannelExecutionId = ChannelExecutionID,
                InstanceContactKey = InstanceContactKey,
                IsTestFulfillmentInstance = IsTestFulfillmentInstance,
                BaseGenerateContentTag = InvokeBaseGenerateContentTag,
                RenderLinkChannelContent = (link, isTest) => link.GenerateText(false).GetChannelContent(this, false, isTest),
                GetRealtimeDynamicImageURL = (content, contentFormat) => GetRealtimeDynamicImageURL(content, contentFormat),
                Log = message => LogCurrentActivity(message),
            };
        }

        /// <summary>Calls the framework's GenerateContentTag, bypassing this channel's override, for the renderer context.</summary>
        private string InvokeBaseGenerateContentTag(ISerializor embeddedObject, bool isHtml, bool isTestFulfillment, IContentFormat contentFormat)
            => base.GenerateContentTag(embeddedObject, isHtml, isTestFulfillment, contentFormat);

        /// <summary>
        /// These counters are reset at the start of each batch send and reported in its summary.
        /// PublishSuccessCount counts events accepted by the publish pipeline, not confirmed
        /// publishes.
        /// </summary>
        private long PublishSuccessCount { get; set; }
        private long RowsReadCount { get; set; }
        /// <summary>
        /// Rows whose cache record was null or flagged as an invalid record or invalid sender. Such
        /// rows produce no messages.
        /// </summary>
        private long InvalidContactCount { get; set; }
        /// <summary>Rows whose To number is not E.164; each gets a failed inbox event (error code 21211).</summary>
        private long InvalidNumberCount { get; set; }
        /// <summary>
        /// Messages that the send-event factory rejected as Unsubscribed.
        /// </summary>
        private long UnsubscribedCount { get; set; }
        /// <summary>Rows at or below the last processed contact ID that were not published again on resume.</summary>
        private long SkippedOnResumeCount { get; set; }

        /// <inheritdoc />
        public override bool IsOverrideChannelExportSettingsEnabled => true;

        /// <inheritdoc />
        public override bool IsFileExportRequired_ChannelOverride => false;

        /// <summary>The SMS campaign-disable flag from the Twilio plugin settings.</summary>
        public static bool DisableSmsCampaignSend => AppSettingsConfig.Plugins.Twilio.DisableSendSMSCampaign;

        /// <inheritdoc />
        public override bool IsSelectedCountRequired => true;

        /// <summary>
        /// Null until first read. An empty result is not treated as cached.
        /// </summary>
        private IReadOnlySet<string> UnsubscribeNumbersCache { get; set; }

        /// <summary>
        /// Unsubscribed numbers read from the messaging service's suppression activity; cached once non-empty.
        /// </summary>
        protected IReadOnlySet<string> UnsubscribeNumbers
        {
            get
            {
                // Only a non-empty set short-circuits. When there are no unsubscribed numbers,
                // every access repeats the store read.
                if (UnsubscribeNumbersCache is { Count: > 0 })
                {
                    return UnsubscribeNumbersCache;
                }

                // Direct casts. A non-Twilio action or channel throws here rather than yielding an
                // empty set.
                var channel = (ChannelTwilio)((ActionChannelExecution)ProcessAction).Channel;
                // Without an injected store, each read of SuppressionStore builds a new store over
                // the main database. The read is scoped to the channel's messaging service ID.
                var activity = SuppressionStore.ReadActivityEntries(channel.MessagingServiceID);

                UnsubscribeNumbersCache = TwilioSuppressionList.FromActivityRows(activity).UnsubscribedNumbers;

                return UnsubscribeNumbersCache;
            }
        }

        /// <inheritdoc />
        public override string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat)
            => ContentRenderer.GenerateContentTag(embeddedObject, isHTML, isTestFulfillment, contentFormat);

        /// <inheritdoc />
        protected override List<PersonalizeContentTemplate> GeneratePersonalizeContentTemplates()
        {
            try
            {
                // Direct casts, so this method only works for a Twilio channel execution with an
                // SMS template.
                var actionExecution = (ActionChannelExecution)ProcessAction;
                var channel = (ChannelTwilio)actionExecution.Channel;
                var template = (SMSTemplate)actionExecution.OfferTemplate;
                // CreateSms uploads the MMS assets first and returns an empty tag when the mobile
                // message has no content. The false argument marks this as a non-test render.
                var tag = CreateSms(channel, template, false);

                // The channel has a single template keyed TEXT. The seed and batch paths use it
                // when no content template group is set, and the realtime path always uses it.
                return new List<PersonalizeContentTemplate> { PersonalizeContentTemplate.Create("TEXT", tag) };
            }
            catch (Exception e)
            {
                // The exception is logged and then rethrown unchanged, so callers still see the
                // original exception.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <inheritdoc />
        protected override IPersonalizeContentCachedRecord GetPersonalizeContentCachedRecord(List<OfferDataSamplerAttribute> record)
            => TwilioPersonalizeContentCachedRecord.FromSamplerRow(record, InstanceContactKey);

        /// <inheritdoc />
        protected override IEnumerable<string> RenderPersonalizeContent(
            PersonalizeContentConfiguration configuration, IPersonalizeContentCachedRecord cachedRecord)
            => throw PelneRexException.NotImplementedException("RenderPersonalizeContent is not used by the Twilio channel; the send path renders typed messages via TwilioContentRenderer.RenderMessages.");

        /// <summary>
        /// Sends the seed messages for this execution through the seed sender and logs the outcome. The seed task is
        /// marked complete unless the seeds were already sent.
        /// </summary>
        private async Task SendSeedsAsync(ActionChannelExecution action, CancellationToken cancellationToken)
        {
            var channel = (ChannelTwilio)action.Channel;
            // The unsubscribe set and the event builder are passed as delegates, so the seed
            // sender decides when, and whether, to read unsubscribed numbers or render content.
            // The flag from IsTaskRequired for the seed task travels with the request.
            var request = new SeedSendRequest(
                ProcessInstance.DatabaseObjects.ClientID,
                ChannelExecutionID,
                FulfillmentPass,
                action.SeedGroups ?? new List<SeedGroup>(),
                IsTaskRequired(SeedTaskName),
                channel.MessagingServiceID,
                channel.UseTestMode,
                () => UnsubscribeNumbers,
                (seeds, channelContext) => BuildSeedEvents(seeds, channelContext));

            var result = await SeedSender.SendAsync(request, cancellationToken);
            // Every result except AlreadySent falls through to RegisterTaskComplete. That includes
            // the skip and failure results, so a run with no seed groups, or with a correlation
            // failure, still marks the seed task complete.
            switch (result)
            {
                // Returns before RegisterTaskComplete, leaving the seed task's completion state as
                // it is.
                case SeedSendResult.AlreadySent:
                    LogSendActivity($"Seed send skipped: already sent for channelExecutionId={ChannelExecutionID}.");
                    return;

                case SeedSendResult.NoSeedGroups:
                    LogSendActivity("Seed send skipped: no seed groups.");
                    break;

                case SeedSendResult.NoSeeds:
                    LogCurrentActivity("The selected seed groups contain no seeds.");
                    break;

                case SeedSendResult.InvalidCorrelationId invalid:
                    // The N format writes the client GUID as 32 hex digits without hyphens.
                    LogCurrentActivity("Skipped seed batch: unable to build CorrelationId for clientId=" + request.ClientId.ToString("N") + " channelExecutionId=" + invalid.ExecutionId + ".");
                    break;

                case SeedSendResult.NothingToPublish nothing:
                    LogSendActivity($"Seed send: none of {nothing.SeedCount} seed(s) produced an event; nothing published to TMS.");
                    break;

                case SeedSendResult.Published published:
                    LogSendActivity($"Seed send: published {published.EventCount} event(s) to TMS for executionId={published.ExecutionId} (UseTestMode={channel.UseTestMode}).");
                    break;
            }

            RegisterTaskComplete(SeedTaskName);
        }

        /// <summary>The seed sender's event builder: renders the offer content for each seed's cache record and builds seed send events from the messages.</summary>
        private IReadOnlyList<SmsSendEvent> BuildSeedEvents(IReadOnlyList<Seed> seeds, SendChannelContext channelContext)
        {
            // Pattern check rather than cast, because this builder runs inside the seed sender. A
            // non-SMS template yields no events instead of an exception.
            if (ProcessAction is not ActionChannelExecution activity || activity.OfferTemplate is not SMSTemplate)
            {
                LogSendActivity("Seed send skipped: the offer template is not an SMS template.");
                return Array.Empty<SmsSendEvent>();
            }

            var cacheRecords = TwilioPersonalizeContentCachedRecord.FromSeeds(seeds, ExportedAttributes, InstanceContactKey, message => LogCurrentActivity(message));
            // An empty result means there is nothing to render, so no templates are built and no
            // channel execution is loaded.
            if (cacheRecords.Count == 0)
            {
                return Array.Empty<SmsSendEvent>();
            }

            var groupId = ContentTemplateGroupId;
            // With a content template group, the stored templates for that group ID are loaded.
            // Without one, the single TEXT template is generated from the offer.
            var groupIdText = groupId.HasValue ? groupId.GetValueOrDefault().ToString() : null;
            var templates = string.IsNullOrWhiteSpace(groupIdText)
                ? GeneratePersonalizeContentTemplates()
                : GetPersonalizeContentTemplates(groupIdText!);
            var configurationOptions = GetPersonalizeContentConfigurationOptions(templates);
            var configuration = new PersonalizeContentConfiguration(templates, configurationOptions);
            // Loaded once and shared by every seed's render.
            var channelExecution = LoadChannelExecution();

            // Lazy: nothing is rendered until BuildSendEvents enumerates it, so rendering and
            // event building alternate message by message.
            var build = cacheRecords.SelectMany(cacheRecord => ContentRenderer.RenderMessages(configuration, cacheRecord, channelExecution));

            // BuildSeed is the factory used for seed events. Skipped seeds are logged under the
            // label seed.
            return BuildSendEvents(build, channelContext, SmsSendEventFactory.BuildSeed, "seed");
        }

        /// <summary>
        /// Twilio SMS test fulfillment: renders the preview message and publishes a test send event to each
        /// non-blank supplied address.
        /// </summary>
        /// <param name="previewParameters">The preview parameters the content is rendered with.</param>
        /// <param name="contactAddresses">The recipients - one phone number per contact.</param>
        /// <param name="opsConnection">The operations connection string - not used here.</param>
        protected override void ExecuteTestFulfillment(List<PreviewParameter> previewParameters, List<string> contactAddresses, string opsConnection)
        {
            try
            {
                LogSendActivity($"Test fulfillment invoked with {contactAddresses.Count} supplied address(es) for channelExecutionId={ChannelExecutionID}.");

                // The global disable flag is checked before any rendering, so nothing is rendered
                // or published while it is set.
                if (DisableSmsCampaignSend)
                {
                    LogCurrentActivity("SMS campaign is currently disabled. No test messages were sent.");
                    return;
                }

                // Pattern checks instead of casts. A wrong action, channel or template type ends
                // the test send with a log line, not an exception.
                if (ProcessAction is not ActionChannelExecution actionExecution || actionExecution.Channel is not ChannelTwilio channel)
                {
                    LogSendActivity("Test fulfillment skipped: the action is not a Twilio channel execution.");
                    return;
                }

                if (actionExecution.OfferTemplate is not SMSTemplate)
                {
                    LogSendActivity("Test fulfillment skipped: the offer template is not an SMS template.");
                    return;
                }

                var channelExecution = LoadChannelExecution();

                // One preview is rendered from the preview parameters. The same body, media URLs
                // and content SID go to every address, with no per-contact personalisation.
                var preview = ContentRenderer.RenderPreviewMessage(previewParameters, channelExecution);

                // Any preview result other than Success ends the test send without publishing.
                if (preview is not PreviewRenderResult.Success success)
                {
                    LogSendActivity("Test fulfillment skipped: preview content failed to render.");
                    return;
                }

                var clientId = ProcessInstance.DatabaseObjects.ClientID;
                // A test with no channel execution ID (zero or negative) gets a random positive
                // ID, so the test correlation ID and events can still be built.
                var executionId = ChannelExecutionID > 0 ? ChannelExecutionID : NewSyntheticTestExecutionId();

                // Test sends build their correlation ID with BuildTest. On failure the problem is
                // logged to both the activity log and the process log, and nothing is sent.
                if (CorrelationId.BuildTest(clientId, executionId) is not BuildCorrelationIdResult.Success testCorrelation)
                {
                    LogCurrentActivity("Skipped test fulfillment: unable to build CorrelationId for clientId=" + clientId.ToString("N") + " channelExecutionId=" + executionId + ".");
                    LogSendActivity($"Test fulfillment skipped: unable to build CorrelationId (clientId={clientId:N}, executionId={executionId}).");
                    return;
                }

                // The unsubscribe set is read here, so the factory can report listed test numbers
                // as Unsubscribed.
                var channelContext = new SendChannelContext(
                    clientId,
                    executionId,
                    channel.MessagingServiceID,
                    testCorrelation.Value.ToString(),
                    UnsubscribeNumbers,
                    channel.UseTestMode,
                    FulfillmentPass);

                // Blank or whitespace addresses are dropped before event building, so they are
                // neither counted nor logged. RPContactId is empty because these recipients are
                // not contact rows.
                var messages = contactAddresses
                    .Where(contactAddress => !string.IsNullOrWhiteSpace(contactAddress))
                    .Select(contactAddress => new TwilioMessage
                    {
                        PhoneNumber = contactAddress,
                        RPContactId = string.Empty,
                        Content = success.Body,
                        MediaUrls = success.MediaUrls,
                        ContentSid = success.ContentSid,
                    });

                var events = BuildSendEvents(messages, channelContext, SmsSendEventFactory.BuildTest, "test fulfillment");

                // An empty list means every address was blank or skipped, and the publisher is not
                // called.
                if (events.Count == 0)
                {
                    LogSendActivity("Test fulfillment: no events built from the supplied addresses; nothing published to TMS.");
                    return;
                }

                // Blocks this synchronous override on the async publish. CancellationToken.None
                // means the publish cannot be cancelled from here.
                TwilioMessaging.Publisher.PublishAsync(events, CancellationToken.None).GetAwaiter().GetResult();

                LogSendActivity($"Test fulfillment: published {events.Count} event(s) to TMS (UseTestMode={channel.UseTestMode}).");
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <inheritdoc />
        protected override XElement ExecutionRecordDetails
        {
            get
            {
                // Adds the resume ID to the base record as the lastSuccessfulID attribute.
                // SetAttributeValue replaces any existing attribute of that name.
                var details = base.ExecutionRecordDetails;
                details.SetAttributeValue("lastSuccessfulID", LastSuccessfulID);
                return details;
            }
        }

        /// <inheritdoc />
        protected override string GetPulseMessage()
        {
            // Without a channel execution there is nothing to describe, so the pulse message is
            // empty.
            if (ProcessAction is not ActionChannelExecution actionExecution)
            {
                return string.Empty;
            }

            // Exactly one row selects the singular wording; zero or more than one selects the
            // plural. The format arguments are the count, the channel name, the offer, the
            // activity and the interaction name, in that order.
            var format = _rowCount == 1
                ? PluginResources.SMSMessageHasBeenSentViaChannelAsPartOfOfferByActivityInInteraction
                : PluginResources.SMSMessagesHaveBeenSentViaChannelAsPartOfOfferByActivityInInteraction;

            return string.Format(
                format,
                _rowCount,
                actionExecution.Channel.Name,
                actionExecution.OfferName,
                actionExecution.ActivityName,
                ((IProcessInstanceDataflow)ProcessInstance).InteractionName);
        }

        /// <inheritdoc />
        protected override string GetLinkLookupValue(EmbeddedLink link)
            => ContentRenderer.GetLinkLookupValue(link);

        /// <inheritdoc />
        protected override string GetPersonalizedLink(EmbeddedLink link, List<URLAttribute> urlAttributes)
            => ContentRenderer.GetPersonalizedLink(link, urlAttributes);

        /// <summary>
        /// Twilio SMS realtime fulfillment under a trigger: builds a cache record from each trigger's send arguments,
        /// renders the messages, builds realtime send events per trigger record and publishes them in one batch.
        /// </summary>
        /// <param name="triggerMessages">The set of per-contact send messages.</param>
        /// <param name="channelExecutionArgs">The channel execution context.</param>
        protected override void ExecuteFufillment_OperationalActivity(
            PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue.OperationalTriggerMessages triggerMessages,
            PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue.ListenerChannelExecution channelExecutionArgs)
        {
            try
            {
                // Only the send arguments addressed to the listener's channel execution ID are
                // taken from the trigger batch.
                var sendArguments = triggerMessages.GetSendArgumentsForChannelExecutionID(channelExecutionArgs.ChannelExecutionID);

                // Null and empty both end the call with a log line, before the disable flag or the
                // action types are checked.
                if (sendArguments == null || sendArguments.Count == 0)
                {
                    LogSendActivity($"Realtime-trigger send skipped: no send arguments for channelExecutionId={channelExecutionArgs.ChannelExecutionID}.");
                    return;
                }

                LogSendActivity($"Realtime-trigger send invoked with {sendArguments.Count} send argument(s) for channelExecutionId={channelExecutionArgs.ChannelExecutionID}.");

                // Checked after the arrival log, so the log still shows how many triggers came in
                // even when sending is disabled.
                if (DisableSmsCampaignSend)
                {
                    LogCurrentActivity($"SMS campaign is currently disabled. No messages were sent for {sendArguments.Count} trigger(s).");
                    return;
                }

                // Pattern checks: a wrong action or channel type is logged and skipped rather than
                // thrown.
                if (ProcessAction is not ActionChannelExecution actionExecution || actionExecution.Channel is not ChannelTwilio channel)
                {
                    LogSendActivity("Realtime-trigger send skipped: the action is not a Twilio channel execution.");
                    return;
                }

                if (actionExecution.OfferTemplate is not SMSTemplate)
                {
                    LogSendActivity("Realtime-trigger send skipped: the offer template is not an SMS template.");
                    return;
                }

                // Each trigger keeps its own cache records, so the messages of one trigger never mix with another's.
                var triggers = sendArguments
                    .Select(sendArg => (sendArg.RecordID, Cache: TwilioPersonalizeContentCachedRecord.FromRealtimeSendArgs(
                        new JsonArgument<SendArguments>(sendArg),
                        channel.RegionLanguageCodeAttribute,
                        ExportedAttributes,
                        IsDocumentDatabase,
                        ProcessInstance.QueryGenerator)))
                    .Where(trigger => trigger.Cache.Count > 0)
                    .ToList();

                // Triggers whose send arguments gave no cache records were filtered out above. If
                // none remain, the call returns silently, without building templates or a
                // correlation ID.
                if (triggers.Count == 0)
                {
                    return;
                }

                // Realtime sends always generate the single TEXT template. The content template
                // group is not consulted here, unlike in the batch and seed paths.
                var templates = GeneratePersonalizeContentTemplates();
                var configurationOptions = GetPersonalizeContentConfigurationOptions(templates);
                var configuration = new PersonalizeContentConfiguration(templates, configurationOptions);

                var clientId = ProcessInstance.DatabaseObjects.ClientID;
                // Built with Build, as in the batch send, over this engine's ChannelExecutionID
                // rather than the listener's.
                if (CorrelationId.Build(clientId, ChannelExecutionID) is not BuildCorrelationIdResult.Success correlation)
                {
                    LogCurrentActivity("Skipped realtime-trigger send: unable to build CorrelationId for clientId=" + clientId.ToString("N") + " channelExecutionId=" + ChannelExecutionID + ".");
                    return;
                }

                var passNumber = FulfillmentPass;

                // One context serves every trigger, so the unsubscribe set is read once for the
                // whole batch.
                var channelContext = new SendChannelContext(
                    ProcessInstance.DatabaseObjects.ClientID,
                    ChannelExecutionID,
                    channel.MessagingServiceID,
                    correlation.Value.ToString(),
                    UnsubscribeNumbers,
                    channel.UseTestMode,
                    passNumber);

                var channelExecution = LoadChannelExecution();

                // Each trigger's messages go through their own BuildSendEvents call, with the
                // trigger's RecordID bound into BuildRealtime, and the per-trigger lists are
                // flattened into one batch. For example, triggers 11 and 12 with two valid
                // messages each give four events, two built with each record ID, and two summary
                // log lines.
                var events = triggers
                    .SelectMany(trigger => BuildSendEvents(
                        trigger.Cache.SelectMany(cacheRecord => ContentRenderer.RenderMessages(configuration, cacheRecord, channelExecution)),
                        channelContext,
                        (context, message) => SmsSendEventFactory.BuildRealtime(context, message, trigger.RecordID),
                        $"realtime-trigger send (record {trigger.RecordID})"))
                    .ToList();

                if (events.Count == 0)
                {
                    LogSendActivity("Realtime-trigger send: no events built; nothing published to TMS.");
                    return;
                }

                // All triggers' events are published together in one blocking call.
                TwilioMessaging.Publisher.PublishAsync(events, CancellationToken.None).GetAwaiter().GetResult();

                LogSendActivity($"Realtime-trigger send: published {events.Count} event(s) to TMS (UseTestMode={channel.UseTestMode}).");
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>Builds send events for each usable message, logging every skipped message with the given label.</summary>
        private List<SmsSendEvent> BuildSendEvents(
            IEnumerable<TwilioMessage> messages,
            SendChannelContext channelContext,
            Func<SendChannelContext, TwilioMessage, BuildSmsSendEventResult> build,
            string skipLabel)
        {
            // renderedCount covers every message enumerated; skippedCount covers only the four
            // known skip results.
            var events = new List<SmsSendEvent>();
            var renderedCount = 0;
            var skippedCount = 0;

            // Enumerating the messages may render content lazily, so rendering errors can surface
            // from this loop.
            foreach (TwilioMessage message in messages)
            {
                renderedCount++;
                // A result type not listed below is neither added nor counted as skipped, so the
                // rendered count can exceed built plus skipped.
                switch (build(channelContext, message))
                {
                    case BuildSmsSendEventResult.Success success:
                        events.Add(success.SmsSendEvent);
                        break;
                    case BuildSmsSendEventResult.InvalidNumber:
                        skippedCount++;
                        LogCurrentActivity("Skipped " + skipLabel + " with invalid phone number: " + message.PhoneNumber);
                        break;
                    case BuildSmsSendEventResult.Unsubscribed:
                        skippedCount++;
                        LogCurrentActivity("Skipped " + skipLabel + " on unsubscribe list: " + message.PhoneNumber);
                        break;
                    case BuildSmsSendEventResult.InvalidIdempotencyKey:
                        skippedCount++;
                        LogCurrentActivity("Skipped " + skipLabel + ": failed to construct idempotency key for " + message.PhoneNumber);
                        break;
                    case BuildSmsSendEventResult.TooManyMediaUrls tooMany:
                        skippedCount++;
                        LogCurrentActivity($"Skipped {skipLabel}: {tooMany.Count} media attachments exceed the per-message limit for {message.PhoneNumber}");
                        break;
                }
            }

            // For example, five messages with three successes and two unsubscribed numbers log 5
            // in, 3 built, 2 skipped.
            LogSendActivity($"{skipLabel}: {renderedCount} rendered message(s) in, {events.Count} event(s) built, {skippedCount} skipped.");
            return events;
        }

        /// <summary>Send-path trace to the process log.</summary>
        private static void LogSendActivity(string detail)
        {
            // The null-conditional call makes logging a no-op when no logger is configured. The
            // detail is passed as a structured parameter.
            AppSettingsConfig.Logger?.LogInformation("Twilio send path: {Detail}", detail);
        }

        /// <summary>
        /// A random synthetic execution ID for test sends that carry no channel execution ID.
        /// </summary>
        private static int NewSyntheticTestExecutionId() => RandomNumberGenerator.GetInt32(1, int.MaxValue);

        /// <summary>
        /// Operational activity for this channel: uploads the MMS assets and loads the offer's personalize-content
        /// templates under the expected key.
        /// </summary>
        protected override void StageOperationalActivity_CreateAssets()
        {
            try
            {
                // Uploads run before the templates are loaded. The list returned by
                // GetPersonalizeContentTemplates is discarded; only loading it under
                // ExpectedEmailKeyName matters here.
                EnsureMmsAssetsUploaded();
                GetPersonalizeContentTemplates(ExpectedEmailKeyName);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Cache key for the personalize-content templates: the offer template instance and channel execution IDs plus
        /// a slice of the channel and client identifiers; a new GUID when there is no offer template instance.
        /// </summary>
        [Localizable(false)]
        private string ExpectedEmailKeyName
        {
            get
            {
                // With no offer template instance, a fresh GUID is returned on every read, so two
                // reads never give the same key.
                if (OfferTemplateInstanceID <= 0)
                {
                    return Guid.NewGuid().ToString();
                }

                var builder = new StringBuilder(128);
                // For example, OfferTemplateInstanceID 12 and ChannelExecutionID 34 start the key
                // as NORTALIA_12_34. The first three characters of the channel ID and of the
                // client GUID are then each appended after an underscore.
                builder.AppendFormat("NORTALIA_{0}_{1}", OfferTemplateInstanceID, ChannelExecutionID);

                var actionExecution = (ActionChannelExecution)ProcessAction;
                if (actionExecution.Channel != null)
                {
                    builder.AppendFormat("_{0}", actionExecution.Channel.ID.ToString().Substring(0, 3));
                }

                // Read from the process instance when possible, otherwise from the thread.
                var clientId = GetCurrentClientId();
                // An empty client GUID adds no segment, so the key then ends after the channel
                // part.
                if (clientId != Guid.Empty)
                {
                    builder.AppendFormat("_{0}", clientId.ToString().Substring(0, 3));
                }

                return builder.ToString();
            }
        }

        /// <summary>Client identity from the process instance, or the thread's client.</summary>
        private Guid GetCurrentClientId()
        {
            if (ProcessInstance is not IProcessInstanceDataflow instance)
            {
                return PelneRex.Shared.ClientDetails.ThreadClientID;
            }

            // A dataflow instance whose ClientID is null also falls back to the thread's client
            // ID.
            return instance.ClientID ?? PelneRex.Shared.ClientDetails.ThreadClientID;
        }

        /// <summary>The MMS uploader, created once per engine instance.</summary>
        private TwilioMmsUploader CachedMmsUploader { get; set; }

        /// <summary>
        /// Created on first use with a context built at that moment; later reads reuse it.
        /// </summary>
        private ITwilioMmsUploader MmsUploader => CachedMmsUploader ??= new TwilioMmsUploader(BuildMmsUploadContext());

        /// <summary>The uploader's connections: the asset store, the image bytes read, the command request and the log route.</summary>
        private TwilioMmsUploadContext BuildMmsUploadContext()
            => new TwilioMmsUploadContext
            {
                AssetStore = MmsAssetStore,
                GetImageBytes = image => ContentHelper.GetImageStream(ProcessInstance.ConnectionStrings.OperationDatabase, image, true, out _),
                RequestCommand = command =>
                {
                    // Turns the out-parameter call into a result-and-error pair for the uploader,
                    // since the delegate returns both together.
                    object? result = ProcessInstance.RequestCommand(command, out Exception? error);
                    return (result, error);
                },
                Log = message => LogCurrentActivity(message),
            };

        /// <summary>
        /// False until an upload attempt has returned without throwing.
        /// </summary>
        private bool MmsAssetsUploaded { get; set; }

        /// <summary>
        /// Uploads the embedded MMS assets once per engine instance.
        /// </summary>
        protected void EnsureMmsAssetsUploaded()
        {
            // Already done for this instance, so repeat callers such as CreateSms and the asset
            // staging step do not upload again.
            if (MmsAssetsUploaded)
            {
                return;
            }

            UploadEmbeddedMmsContent();
            // Set only after UploadEmbeddedMmsContent returns, so an upload that throws leaves the
            // flag false and the next call tries again. Early returns inside the upload, such as
            // no images or no folder, still count as done.
            MmsAssetsUploaded = true;
        }

        /// <summary>Uploads the SMS template's embedded images to the channel's MMS upload folder.</summary>
        private void UploadEmbeddedMmsContent()
        {
            try
            {
                // A non-Twilio action or channel returns before any logging, so no upload messages
                // appear.
                if (ProcessAction is not ActionChannelExecution actionExecution || actionExecution.Channel is not ChannelTwilio channel)
                {
                    return;
                }

                LogCurrentActivity(SharedResources.CurrentChannelIsInitializingToUploadImages);
                if (actionExecution.OfferTemplate is not SMSTemplate template)
                {
                    LogCurrentActivity(SharedResources.OnlyHTMLBasedContentIsSupportedToUploadEmbeddedImages);
                    return;
                }

                // The mobile message's updated embedded objects are mapped to MMS image uploads.
                var updatedObjects = template.MobileMessage.GetUpdatedEmbeddedObjects();
                var embeddedImages = updatedObjects.LinkedObjects.ToMmsImageUploads();

                if (embeddedImages.Count == 0)
                {
                    // No embedded images: this is logged and treated as a finished upload.
                    LogCurrentActivity(SharedResources.EmailContentDoesNotHaveAnyEmbeddedImages);
                    return;
                }

                // Images exist but no upload folder is set. This is logged and skipped, not raised
                // as an error.
                if (channel.MmsUploadFolder == null)
                {
                    LogCurrentActivity(SharedResources.ChannelExternalFolderWasNotSetUploadingEmbeddedImagesFailed);
                    return;
                }

                // The execution ID is passed to the uploader together with the connector, the
                // folder item and the images.
                MmsUploader.Upload(ResolveMmsConnector(channel), channel.MmsUploadFolder.GetFolderItem(), embeddedImages, ChannelExecutionID);
            }
            catch (Exception e)
            {
                // The failure goes to the activity log and is handled, then rethrown, so
                // EnsureMmsAssetsUploaded leaves its flag unset.
                LogCurrentActivity(SharedResources.ChannelHasFailedToUploadEmbeddedImages);
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>The content connector that holds the channel's MMS upload folder, read from the operational database.</summary>
        private IContentManagementConnector ResolveMmsConnector(ChannelTwilio channel)
        {
            // The folder is non-null here because the only caller returns early when
            // MmsUploadFolder is null.
            var connectorId = channel.MmsUploadFolder!.ConnectorID;
            var connectors = PelneRex.Shared.SessionStorage.CollectionPersistence.GetObjectCollection<ContentManagementConnectors>(ProcessInstance.ConnectionStrings.OperationDatabase);
            // A missing connector is raised as an error naming the connector ID instead of
            // returning null.
            return connectors.GetObject(connectorId)
                ?? throw PelneRexException.WithMessage($"The external content connector {connectorId} of the MMS upload folder could not be found.");
        }

        /// <summary>
        /// Get / Set LastSuccessfulID - raises a property change when the value changes.
        /// </summary>
        [SerializorProperty("lsID")]
        public string LastSuccessfulID
        {
            get => _lastSuccessfulId;
            set
            {
                // Assigning the same value raises no change event. The == operator compares the
                // strings ordinally.
                if (_lastSuccessfulId == value)
                {
                    return;
                }

                _lastSuccessfulId = value;
                RaisePropertyChanged(nameof(LastSuccessfulID));
            }
        }

        /// <summary>Loads the channel execution row from the operational database.</summary>
        private PelneRex.Shared.DataModels.Client.ChannelExecution LoadChannelExecution()
        {
            // A new data context per call, disposed when the method returns. Each caller loads the
            // row once and reuses it across its renders.
            using var workflow = new InteractionWorkflowDataContext(ProcessInstance.OperationalDatabase.ConnectionString, false);
            return WorkflowHelper.GetChannelExecution(workflow.Context, ChannelExecutionID);
        }

        /// <summary>
        /// Composes the personalize-content tag from the template's mobile message for this channel; empty when the
        /// message has no content. Makes sure the MMS assets are uploaded first.
        /// </summary>
        private string CreateSms(IChannelDataflow channel, SMSTemplate template, bool isTestFulfillment)
        {
            try
            {
                // A null mobile message or empty content gives an empty tag and skips the MMS
                // upload.
                if (string.IsNullOrEmpty(template.MobileMessage?.Content))
                {
                    return string.Empty;
                }

                EnsureMmsAssetsUploaded();

                var channelExecution = GetChannelExecutionObject();
                return GetTextContentForChannel(
                    channel,
                    template.MobileMessage,
                    isTestFulfillment,
                    channelExecution);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>Twilio SMS fulfillment for workflow campaigns: the batch send (unless this is a test fulfillment instance), then the seeds.</summary>
        protected override bool ExecuteFufillment()
        {
            try
            {
                // Direct cast: this method assumes the action is a channel execution.
                var actionExecution = (ActionChannelExecution)ProcessAction;

                // Offer history disabled: fulfil through the data connector instead.
                if (actionExecution.DisableOfferHistory)
                {
                    return FulfillDataConnector();
                }

                // The disable flag returns true, so the step counts as succeeded even though
                // nothing was sent.
                if (DisableSmsCampaignSend)
                {
                    LogCurrentActivity("SMS campaign is currently disabled. No messages were sent.", true);
                    return true;
                }

                InitializeFulfillmentExecution();

                // The token source is never cancelled in this method; it is only disposed in the
                // finally.
                var fulfillmentArgs = new CancellationTokenSource();

                try
                {
                    // Test fulfillment instances skip the batch but still send seeds. A batch that
                    // returns false ends the method before any seeds are sent.
                    if (!IsTestFulfillmentInstance)
                    {
                        if (!ExecuteFulfillmentAsync(actionExecution, fulfillmentArgs.Token).GetAwaiter().GetResult())
                        {
                            return false;
                        }
                    }

                    // Blocks on the async seed send, which runs after the batch has finished.
                    SendSeedsAsync(actionExecution, fulfillmentArgs.Token).GetAwaiter().GetResult();

                    return true;
                }
                finally
                {
                    fulfillmentArgs.Dispose();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The batch send: reads the contact rows in RPContactID order, renders each contact's messages and writes the
        /// send events into a bounded publish pipeline (2,048 events) whose confirmed publishes advance the resume
        /// marker. On resume, contacts at or below the last processed RPContactID are skipped. Invalid numbers get a
        /// failed inbox event; a summary and timing figures are logged at the end.
        /// </summary>
        private async Task<bool> ExecuteFulfillmentAsync(ActionChannelExecution action, CancellationToken cancellationToken)
        {
            // When tskProc is no longer required, the batch is treated as done and the caller
            // still goes on to the seeds.
            if (!IsTaskRequired("tskProc"))
            {
                return true;
            }

            var channel = (ChannelTwilio)action.Channel;
            var publisher = TwilioMessaging.Publisher;

            LogSendActivity($"Batch send invoked for channelExecutionId={ChannelExecutionID} (messagingServiceId='{channel.MessagingServiceID}', UseTestMode={channel.UseTestMode}).");

            // Wall-clock instrumentation of the send.
            LogSendActivity($"[BENCH] send-start exec={ChannelExecutionID}.");
            // sendSw runs for the whole send. The other stopwatches are started and stopped around
            // sampler reads, rendering, pipeline writes and progress checks, so each one
            // accumulates only its own slice.
            var sendSw = System.Diagnostics.Stopwatch.StartNew();
            var publishWaitSw = new System.Diagnostics.Stopwatch();
            var samplerReadSw = new System.Diagnostics.Stopwatch();
            var renderSw = new System.Diagnostics.Stopwatch();
            var progressCheckSw = new System.Diagnostics.Stopwatch();

            var connectionStrings = ProcessInstance.ConnectionStrings;
            var clientId = ProcessInstance.DatabaseObjects.ClientID;
            // The progress store holds the last processed RPContactID per client, channel
            // execution and pass.
            var progressStore = TwilioMessaging.GetSendProgressStore(connectionStrings);

            // No stored position reads as 0, meaning no contact is skipped.
            var lastProcessedRpContactId = await progressStore.GetLastProcessedAsync(clientId, ChannelExecutionID, FulfillmentPass, cancellationToken) ?? 0;
            if (lastProcessedRpContactId > 0)
            {
                LogCurrentActivity("Resuming send: skipping contacts with " + RPContactId + " <= " + lastProcessedRpContactId, true);
            }

            // The resume marker advances only as far as publishes are confirmed.
            var resumeMarker = new SendResumeMarker(publisher, progressStore, clientId, ChannelExecutionID, FulfillmentPass, cancellationToken, 5000);

            // Collected during the loop and written in one batch after the pipeline is finished.
            var invalidNumberInboxRows = new List<NortaliaTwilioEvent>();
            // Counters are reset before the correlation check, so a run that fails that check
            // reports zeros.
            PublishSuccessCount = 0;
            RowsReadCount = 0;
            InvalidContactCount = 0;
            InvalidNumberCount = 0;
            UnsubscribedCount = 0;
            SkippedOnResumeCount = 0;

            // Without a correlation ID nothing is read or published. False is returned, which also
            // stops the caller from sending seeds.
            if (CorrelationId.Build(clientId, ChannelExecutionID) is not BuildCorrelationIdResult.Success correlation)
            {
                LogCurrentActivity("Skipped run: unable to build CorrelationId for clientId=" + clientId.ToString("N") + " channelExecutionId=" + ChannelExecutionID + ".", true);
                return false;
            }

            var sampler = GetOfferDataSampler();

            // Progress is checked before the first row and then at most once per interval.
            const long progressCheckIntervalMs = 5000;
            // Starting at minus the interval makes the first row always trigger a check: at
            // elapsed 0, 0 - (-5000) = 5000 meets the 5000 ms threshold. After a check at 7200 ms,
            // the next one waits until elapsed reaches 12200 ms.
            var lastProgressCheckMs = -progressCheckIntervalMs;
            var stoppedEarly = false;

            // Events written here are published through resumeMarker.PublishAndAdvanceAsync, with
            // a capacity of 2048 events. The using disposes the pipeline after the finally below
            // has completed it.
            using var pipeline = PublishPipeline<SmsSendEvent>.Start(resumeMarker.PublishAndAdvanceAsync, 2048, cancellationToken);

            try
            {
                // The resume skip compares each row's ID against the stored position, so the rows
                // are read in RPContactID order.
                sampler.OrderByRPContactID = true;

                // A false OpenReader is treated as an empty contact list. The run then finishes
                // normally and still registers tskProc.
                if (!sampler.OpenReader())
                {
                    LogCurrentActivity("Contact list is empty.", true);
                }
                else
                {
                    // The template choice follows the seed path: the group's stored templates when
                    // a group is set, otherwise the generated TEXT template.
                    var groupId = ContentTemplateGroupId;
                    var groupIdText = groupId.HasValue ? groupId.GetValueOrDefault().ToString() : null;
                    var templates = string.IsNullOrWhiteSpace(groupIdText)
                        ? GeneratePersonalizeContentTemplates()
                        : GetPersonalizeContentTemplates(groupIdText!);
                    var configurationOptions = GetPersonalizeContentConfigurationOptions(templates);
                    var configuration = new PersonalizeContentConfiguration(templates, configurationOptions);
                    // One context for the whole batch, so UnsubscribeNumbers is read once, when
                    // the context is built.
                    var channelContext = new SendChannelContext(
                        ProcessInstance.DatabaseObjects.ClientID,
                        ChannelExecutionID,
                        channel.MessagingServiceID,
                        correlation.Value.ToString(),
                        UnsubscribeNumbers,
                        channel.UseTestMode,
                        FulfillmentPass);

                    var channelExecution = LoadChannelExecution();

                    samplerReadSw.Start();
                    // Sampler read time is measured separately from rendering.
                    var record = sampler.ReadNextRow();
                    samplerReadSw.Stop();

                    while (record != null)
                    {
                        if (sendSw.ElapsedMilliseconds - lastProgressCheckMs >= progressCheckIntervalMs)
                        {
                            lastProgressCheckMs = sendSw.ElapsedMilliseconds;
                            progressCheckSw.Start();
                            var progressed = PerformProgressCheck();
                            progressCheckSw.Stop();
                            // A false check stops reading. The break goes through the finally,
                            // which closes the reader, completes the pipeline and flushes the
                            // marker, and the method then returns false without registering
                            // tskProc.
                            if (!progressed)
                            {
                                stoppedEarly = true;
                                break;
                            }
                        }

                        // Counts every row read, including rows skipped on resume; this total
                        // becomes RowCount.
                        RowsReadCount++;

                        // Resume: contacts already published by an earlier run are skipped.
                        if (lastProcessedRpContactId > 0 && TryGetRowRpContactId(record) is long contactId && contactId <= lastProcessedRpContactId)
                        {
                            // For example, with a stored position of 100, rows 99 and 100 are
                            // skipped and 101 is rendered. A row without a numeric RPContactID is
                            // never skipped.
                            SkippedOnResumeCount++;
                        }
                        else
                        {
                            renderSw.Start();
                            IPersonalizeContentCachedRecord? cacheRecord = GetPersonalizeContentCachedRecord(record);
                            // A null or flagged record produces no messages and counts as an
                            // invalid contact.
                            if (cacheRecord is { InvalidRecord: false, InvalidSender: false })
                            {
                                foreach (TwilioMessage message in ContentRenderer.RenderMessages(configuration, cacheRecord, channelExecution))
                                {
                                    // The batch uses the plain Build factory; seeds, tests and
                                    // realtime sends use their own variants.
                                    BuildSmsSendEventResult buildResult = SmsSendEventFactory.Build(channelContext, message);
                                    switch (buildResult)
                                    {
                                        case BuildSmsSendEventResult.Success success:
                                            // Render timing pauses while the write is awaited, so
                                            // time spent waiting on the pipeline counts as publish
                                            // wait instead.
                                            renderSw.Stop();
                                            publishWaitSw.Start();
                                            await pipeline.WriteAsync(success.SmsSendEvent);
                                            publishWaitSw.Stop();
                                            renderSw.Start();
                                            // Counted once the pipeline has accepted the write,
                                            // before the publish is confirmed.
                                            PublishSuccessCount++;
                                            break;
                                        case BuildSmsSendEventResult.InvalidNumber:
                                            // Not E.164: the account gets a failed inbox event for the number.
                                            InvalidNumberCount++;
                                            // A contact whose idempotency key cannot be built gets
                                            // no inbox row, but it is still counted as an invalid
                                            // number.
                                            if (TryBuildInvalidNumberInboxRow(
                                                clientId,
                                                ChannelExecutionID,
                                                FulfillmentPass,
                                                correlation.Value.ToString(),
                                                channel.MessagingServiceID,
                                                message.PhoneNumber,
                                                message.RPContactId,
                                                out NortaliaTwilioEvent? inboxRow))
                                            {
                                                invalidNumberInboxRows.Add(inboxRow!);
                                            }

                                            break;
                                        case BuildSmsSendEventResult.Unsubscribed:
                                            UnsubscribedCount++;
                                            break;
                                        case BuildSmsSendEventResult.InvalidIdempotencyKey:
                                            // Idempotency-key failures and media overflow are
                                            // logged per message and are not counted in the
                                            // summary.
                                            LogCurrentActivity($"Skipped row with blank RPContactId: phone={message.PhoneNumber}");
                                            break;
                                        case BuildSmsSendEventResult.TooManyMediaUrls tooMany:
                                            LogCurrentActivity($"Dropped message to {message.PhoneNumber}: {tooMany.Count} media attachments exceed the per-message limit.");
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                InvalidContactCount++;
                            }
                            // Stops the render timer for both the valid and the invalid record
                            // branches.
                            renderSw.Stop();
                        }

                        samplerReadSw.Start();
                        record = sampler.ReadNextRow();
                        samplerReadSw.Stop();
                    }
                }
            }
            finally
            {
                try
                {
                    sampler.CloseReader();
                }
                catch
                {
                    // Best-effort: never let a close failure mask the primary error flow.
                }

                try
                {
                    // Completing the pipeline lets queued events finish publishing before the
                    // marker is flushed. The inner finally flushes the marker even if completion
                    // throws.
                    await pipeline.CompleteAsync();
                }
                finally
                {
                    // Flush the resume marker even on a cancelled or failed run.
                    await resumeMarker.FlushAsync();
                }
            }

            // Reached only when the loop and the pipeline finish without an exception escaping, so
            // on failure the invalid-number rows are not written.
            if (invalidNumberInboxRows.Count > 0)
            {
                // All invalid-number rows for the run go out in one write, scoped by client ID.
                await TwilioMessaging.EventDatabaseStore.WriteNortaliaTwilioEventsAsync(clientId, invalidNumberInboxRows);
            }

            // RowCount counts rows read, not messages published, so rows skipped on resume are
            // included.
            RowCount = RowsReadCount;

            // The summary lists rows read, invalid contacts, publishes, invalid numbers,
            // unsubscribed numbers and resume skips.
            LogCurrentActivity(new SendSummary(RowsReadCount, InvalidContactCount, PublishSuccessCount, InvalidNumberCount, UnsubscribedCount, SkippedOnResumeCount).Describe());
            LogSendActivity($"Batch send complete for channelExecutionId={ChannelExecutionID}: {PublishSuccessCount} published, {InvalidNumberCount} invalid number(s), {UnsubscribedCount} unsubscribed, {SkippedOnResumeCount} skipped on resume.");

            // Run-completion line with the timing figures.
            sendSw.Stop();
            var elapsedSeconds = sendSw.Elapsed.TotalSeconds;
            // Guards against division by zero for a run that took no measurable time. For example,
            // 12,000 publishes in 4 seconds log ratePerSec=3000.
            var ratePerSecond = elapsedSeconds > 0 ? PublishSuccessCount / elapsedSeconds : 0;
            // Producer time is the whole send time minus the time spent waiting on pipeline
            // writes.
            var producerMs = sendSw.ElapsedMilliseconds - publishWaitSw.ElapsedMilliseconds;
            LogSendActivity(
                $"[BENCH] send-done exec={ChannelExecutionID} published={PublishSuccessCount} elapsedMs={sendSw.ElapsedMilliseconds} ratePerSec={ratePerSecond:F0} " +
                $"publishWaitMs={publishWaitSw.ElapsedMilliseconds} producerMs={producerMs} samplerReadMs={samplerReadSw.ElapsedMilliseconds} renderMs={renderSw.ElapsedMilliseconds} progressCheckMs={progressCheckSw.ElapsedMilliseconds}.");

            // When the progress check stopped the loop, the summary and timings are still logged,
            // but tskProc is not registered complete, so it remains required.
            if (stoppedEarly)
            {
                return false;
            }

            // Reached only after a full read, including an empty contact list.
            RegisterTaskComplete("tskProc");

            return true;
        }

        /// <summary>
        /// Builds the failed inbox event for an invalid To number (error code 21211); false when no idempotency key
        /// can be built for the contact.
        /// </summary>
        internal static bool TryBuildInvalidNumberInboxRow(
            Guid clientId,
            int channelExecutionId,
            int pass,
            string? correlationId,
            string messagingServiceSid,
            string? phoneNumber,
            string? rpContactId,
            out NortaliaTwilioEvent? row)
        {
            // The key is built from client, execution, contact and pass. When it cannot be built,
            // no row is produced.
            if (IdempotencyKey.Build(clientId, channelExecutionId, rpContactId, pass) is not BuildIdempotencyKeyResult.Success idempotency)
            {
                row = null;
                return false;
            }

            // The failed: prefix plus the idempotency key is used for both MessageSid and SmsSid,
            // so the same contact in the same pass always yields the same token.
            var token = $"failed:{idempotency.Value}";
            // Only the event type, status, SID, number, service, error, correlation and contact
            // fields are filled; every other field is set to null explicitly.
            row = new NortaliaTwilioEvent
            {
                EventType = "send-result",
                MessageStatus = "failed",
                SmsStatus = "failed",
                MessageSid = token,
                SmsSid = token,
                To = phoneNumber,
                MessagingServiceSid = messagingServiceSid,
                ErrorCode = "21211",
                ErrorMessage = "Invalid phone number (not E.164): " + phoneNumber,
                CorrelationId = correlationId,
                RpContactId = rpContactId,
                ApiVersion = null,
                From = null,
                AccountSid = null,
                MessagingServiceSidFromEvent = null,
                ClickTime = null,
                SmsSidFromEvent = null,
                Link = null,
                AccountSidFromEvent = null,
                StatusCallback = null,
                UserAgent = null,
                ToCountry = null,
                ToState = null,
                SmsMessageSid = null,
                NumMedia = null,
                ToCity = null,
                FromZip = null,
                FromState = null,
                FromCity = null,
                Body = null,
                FromCountry = null,
                ToZip = null,
                NumSegments = null,
            };

            // True means the row is ready to be written with the run's other invalid-number rows.
            return true;
        }

        /// <summary>The row's RPContactID value, or null when the row has no such column or its value is not a number.</summary>
        internal static long? TryGetRowRpContactId(List<OfferDataSamplerAttribute> row)
        {
            if (row == null)
            {
                return null;
            }

            foreach (OfferDataSamplerAttribute attribute in row)
            {
                // The column name must match RPContactID exactly, case included. The first
                // matching column decides and any later duplicates are ignored.
                if (!string.Equals(attribute.DatabaseColumnName, RPContactId, StringComparison.Ordinal))
                {
                    continue;
                }

                // For example, "42" gives 42, while "abc", an empty value or a null value gives
                // null, and such a row is never skipped on resume.
                return long.TryParse(attribute.Value?.ToString(), out var contactId) ? contactId : null;
            }

            return null;
        }
    }
}
