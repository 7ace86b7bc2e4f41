/*
 * Defines the Twilio SMS channel as a ChannelSMSBase subclass that holds its serialisable
 * settings, declares which platform features it supports, and passes the actual work to helper
 * objects. Offline configuration builds an HttpClient from Plugins.Twilio.TmsBaseUrl and hands it
 * to a TMS configuration client. Connectivity testing goes to ConnectivityTesterTwilio, and data
 * synchronisation runs a TwilioSynchronisationCoordinator over the send-progress store. Validation
 * merges the base channel's issues with those produced by a Twilio configuration or template
 * validation context. The constructor calls TwilioMessaging.Start for the current process name, so
 * each new instance repeats that call.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services;
using PelneRex.Resonance.Interactions.Channels.Twilio.Services.Tms;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Configuration;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;
using PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    public class ChannelTwilio : ChannelSMSBase
    {
        public ChannelTwilio()
        {
            // Runs on every construction, with the role taken from AppSettingsConfig.ProcessName.
            TwilioMessaging.Start(TwilioMessagingRole.ForProcess(AppSettingsConfig.ProcessName));
        }

        private bool _useTestMode = false;
        /// <summary>
        /// Serialised under the short key "uTM". The setter raises a change notification only when
        /// the value actually changes, so assigning the current value does nothing.
        /// </summary>
        [SerializorProperty("uTM")]
        public bool UseTestMode
        {
            get { return _useTestMode; }
            set
            {
                if (_useTestMode == value)
                {
                    return;
                }

                _useTestMode = value;
                RaisePropertyChanged(nameof(UseTestMode));
            }
        }

        private string? _messagingServiceID = null;
        /// <summary>
        /// Passed as messagingServiceID to the configuration validation context, so a change here
        /// can change what ValidationIssues reports.
        /// </summary>
        [SerializorProperty("mSID")]
        public string? MessagingServiceID
        {
            get { return _messagingServiceID; }
            set
            {
                if (_messagingServiceID == value)
                {
                    return;
                }

                _messagingServiceID = value;
                RaisePropertyChanged(nameof(MessagingServiceID));
            }
        }

        private List<MessagingService> _messagingServices = new List<MessagingService>();
        /// <summary>
        /// Unlike the other setters, this one has no equality check, so assigning even the same
        /// list instance raises a notification. Calling Add or Remove on the list itself raises
        /// none.
        /// </summary>
        [SerializorProperty("mSvcs")]
        public List<MessagingService> MessagingServices
        {
            get { return _messagingServices; }
            set
            {
                _messagingServices = value;
                RaisePropertyChanged(nameof(MessagingServices));
            }
        }

        private bool _captureSurveyResponses = false;
        /// <summary>
        /// Passed to TwilioTemplateValidationContext during runtime template validation.
        /// </summary>
        [SerializorProperty("cSR")]
        public bool CaptureSurveyResponses
        {
            get { return _captureSurveyResponses; }
            set
            {
                if (_captureSurveyResponses == value)
                {
                    return;
                }

                _captureSurveyResponses = value;
                RaisePropertyChanged(nameof(CaptureSurveyResponses));
            }
        }

        private ContentManagementFolderSerializor? _mmsUploadFolder = null;
        /// <summary>
        /// Template validation only checks whether this folder is null. It passes !(MmsUploadFolder
        /// is null) as a flag.
        /// </summary>
        [SerializorProperty("mUF")]
        public ContentManagementFolderSerializor? MmsUploadFolder
        {
            get { return _mmsUploadFolder; }
            set
            {
                if (_mmsUploadFolder == value)
                {
                    return;
                }

                _mmsUploadFolder = value;
                RaisePropertyChanged(nameof(MmsUploadFolder));
            }
        }

        private ContentManagementConnectorRoot? _mmsUploadRootFolder;
        /// <summary>
        /// Has no SerializorProperty attribute, unlike the settings around it. It notifies through
        /// the three-argument base overload rather than RaisePropertyChanged(name).
        /// </summary>
        public ContentManagementConnectorRoot? MmsUploadRootFolder
        {
            get { return _mmsUploadRootFolder; }
            set
            {
                if (_mmsUploadRootFolder == value)
                {
                    return;
                }

                _mmsUploadRootFolder = value;
                base.RaisePropertyChanged(this, nameof(MmsUploadRootFolder), false);
            }
        }

        private string? _mmsUploadRootFolderId = null;
        /// <summary>
        /// Serialised under "mUi", separately from the root folder object above, which is not
        /// serialised.
        /// </summary>
        [SerializorProperty("mUi")]
        public string? MmsUploadRootFolderId
        {
            get { return _mmsUploadRootFolderId; }
            set
            {
                if (_mmsUploadRootFolderId == value)
                {
                    return;
                }

                _mmsUploadRootFolderId = value;
                RaisePropertyChanged(nameof(MmsUploadRootFolderId));
            }
        }

        private string? _mmsUploadFolderFormattedName = null;
        /// <summary>
        /// Like MmsUploadRootFolder, this property is not marked for serialisation and uses the
        /// three-argument notification overload.
        /// </summary>
        public string? MmsUploadFolderFormattedName
        {
            get { return _mmsUploadFolderFormattedName; }
            set
            {
                if (_mmsUploadFolderFormattedName == value)
                {
                    return;
                }

                _mmsUploadFolderFormattedName = value;
                base.RaisePropertyChanged(this, nameof(MmsUploadFolderFormattedName), false);
            }
        }

        public override string ChannelLabel
        {
            get
            {
                return "Twilio SMS";
            }
        }

        /// <summary>
        /// Returns an empty flow without calling the base implementation.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            return new FulfillmentStateFlow();
        }

        public override bool AreKeywordsSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsRegionLanguageCodeAttributeSupported => true;

        /// <summary>
        /// Appends every state from TwilioFulfillmentStateFactory to the targeted state's
        /// FollowingStates, in the order the factory yields them. Following states that are already
        /// there are kept.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            foreach (var state in TwilioFulfillmentStateFactory.BuildChannelSpecificStates())
            {
                targetedState.FollowingStates.Add(state);
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "SMS";
            }
        }

        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }

        public override bool IsConnectivityTestSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each call returns a new tester bound to this channel instance.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterTwilio(this);
        }

        public override bool IsOfflineConfigurationSupported => true;

        /// <summary>
        /// Entry point for offline configuration. Picks an operation by name and delegates
        /// to the TMS configuration client.
        ///
        /// Supported operations:
        ///   - <c>load_messaging_services</c>: returns the raw JSON body listing the
        ///     configured Messaging Services.
        /// </summary>
        public override string PerformOfflineConfiguration(
            string opsConnectionString,
            string operationType,
            string arguments)
        {
            // opsConnectionString and arguments are not used. Only operationType and the
            // Plugins.Twilio settings decide what happens.
            var twilio = AppSettingsConfig.Plugins.Twilio;
            if (AppSettingsConfig.Logger?.IsEnabled(LogLevel.Information) == true)
            {
                AppSettingsConfig.Logger.LogInformation(
                    "Twilio.PerformOfflineConfiguration start: operation='{Operation}', TmsBaseUrl='{TmsBaseUrl}', MessagingServicesPath='{Path}'.",
                    operationType, twilio.TmsBaseUrl, twilio.MessagingServicesPath);
            }

            // The URL is checked before the try block, so an invalid value throws here without
            // going through the error log in the catch below.
            if (!Uri.TryCreate(twilio.TmsBaseUrl, UriKind.Absolute, out var address))
            {
                throw PelneRexException.WithMessage(
                    $"Plugins.Twilio.TmsBaseUrl is not a valid absolute URL: '{twilio.TmsBaseUrl}'.");
            }

            try
            {
                // The client is disposed when this method returns, which is after the nested call
                // has blocked until the response body has been read.
                using var httpClient = new HttpClient { BaseAddress = address };
                var tmsClient = new TmsConfigurationClient(httpClient, twilio.MessagingServicesPath);
                var result = PerformOfflineConfiguration(operationType, tmsClient);
                if (AppSettingsConfig.Logger?.IsEnabled(LogLevel.Information) == true)
                {
                    AppSettingsConfig.Logger.LogInformation(
                        "Twilio.PerformOfflineConfiguration '{Operation}' returned {Length} chars.",
                        operationType, result.Length);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Failures are logged with the operation name and rethrown with throw;, so callers
                // receive the original exception and stack trace.
                AppSettingsConfig.Logger?.LogError(ex,
                    "Twilio.PerformOfflineConfiguration '{Operation}' failed.", operationType);
                throw;
            }
        }

        /// <summary>
        /// Dispatches the operation to the given TMS client and returns the raw JSON
        /// string for the operation's response body.
        /// </summary>
        internal static string PerformOfflineConfiguration(
            string operationType,
            ITmsConfigurationClient tmsClient)
        {
            // Matching is exact and case-sensitive. "load_messaging_services" is handled, while
            // "Load_Messaging_Services" or an empty string reaches the default branch and throws a
            // not-supported exception.
            switch (operationType)
            {
                case "load_messaging_services":
                    // Blocks the calling thread until the asynchronous request completes, and the
                    // request cannot be cancelled.
                    return tmsClient.GetMessagingServicesAsJsonAsync(CancellationToken.None).GetAwaiter().GetResult();
                default:
                    throw PelneRexException.NotSupportedException(
                        $"Offline configuration operation '{operationType}' is not supported.");
            }
        }

        public override bool SupportsTestFulfillment
        {
            get
            {
                return true;
            }
        }

        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceTwilio();
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base channel's list and appends the Twilio-specific issues after
                // it.
                var validationIssues = base.ValidationIssues;

                // Takes a snapshot of the current settings for the validator. contactKey is null
                // when no ContactKey is set, and otherwise carries only its name and its
                // query-support flag. The readonly flag is passed positionally. The fallback
                // suppression table name is supplied next to the override settings.
                var validationContext = new TwilioChannelConfigurationContext(
                    sharedDatabaseID: this.DefaultFilter?.DatabaseID,
                    mainDatabaseID: DatabaseAdapterFactory.MainDatabaseID,
                    contactKey: this.ContactKey == null
                        ? null
                        : new TwilioContactKeySnapshot(this.ContactKey.Name, this.ContactKey.IsSupportedInDatabaseQueries),
                    messagingServiceID: MessagingServiceID,
                    this.PersistanceState == ePersistanceState.Readonly,
                    hasUrlShortenerWebAdaptor: this.IsWebAdaptorSupported &&
                        this.WebAdaptors is not null &&
                        this.WebAdaptors.Any(wA => wA.IsURLShortener == false),
                    isSuppressionTableOverridden: this.IsSuppressionTableOverridden,
                    suppressionTableNameOverride: this.SuppressionTableNameOverride,
                    defaultSuppressionTableName: "TwilioSMS_Suppression");

                foreach (var issue in validationContext.Validate())
                {
                    // Each structured issue is converted to the string form that the list holds.
                    validationIssues.Add(issue.ToValidationIssue());
                }

                return validationIssues;
            }
        }

        public override bool SupportsDataSynchronisation { get { return true; } }

        public override void SynchroniseData(
            InteractionWorkflowDataContext dataContext,
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string suppressionTable,
            XElement taskDetails)
        {
            // Only connectionStrings is used. The data context, database objects, active
            // executions, suppression table and task details are ignored.
            var progressStore = TwilioMessaging.GetSendProgressStore(connectionStrings);
            // Errors that the coordinator passes to this callback are logged under "Business
            // Error" and are not rethrown here.
            var sync = new TwilioSynchronisationCoordinator(
                progressStore,
                ex => { LoggerHelper.HandleException(ex, "Business Error"); });
            // Blocks until synchronisation finishes, with no cancellation.
            sync.SynchroniseAsync(CancellationToken.None).GetAwaiter().GetResult();
        }

        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            try
            {
                var result = new List<string>();

                // Only SMSTemplate instances get the Twilio checks. Any other template type gets
                // only the base checks.
                if (template is SMSTemplate smsTemplate)
                {
                    // The fourth argument is true when an MMS upload folder is configured.
                    var templateValidationContext = new TwilioTemplateValidationContext(
                        CaptureSurveyResponses,
                        IsSuppressionTableOverridden,
                        SuppressionTableNameOverride,
                        !(MmsUploadFolder is null));
                    foreach (var issue in smsTemplate.Validate(templateValidationContext))
                    {
                        result.Add(issue.ToValidationIssue());
                    }
                }

                // Base issues follow the Twilio ones in the returned list.
                result.AddRange(base.PerformRuntimeTemplateValidation(template, channelExecution));
                return result;
            }
            catch (Exception ex)
            {
                // Any exception is logged and then rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // By default synchronisation is not scheduled. The stored time is 01:00 and the
            // polling interval is 60 seconds.
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = this.ID,
                IsScheduled = false,

                ScheduledHour = 1,
                ScheduledMinute = 0,
                PollingIntervalSeconds = 60
            };
        }

        /// <summary>
        /// Both web adaptors and URL-shortener adaptors are reported as supported. The first flag
        /// also gates the adaptor check in ValidationIssues.
        /// </summary>
        public override bool IsWebAdaptorSupported { get { return true; } }

        public override bool IsURLShortenerWebAdaptorSupported { get { return true; } }
    }
}
