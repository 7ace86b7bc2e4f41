/*
 * Holds fixed strings, numbers and time spans shared by the channel plugin: host and API paths,
 * file names, event names, status codes, retry policy names, configuration and trace keys, and
 * message texts. Every value is a compile-time constant except the TimeSpans, which are static
 * readonly because C# does not allow TimeSpan constants. Localizable(false) marks the strings as
 * not meant for translation.
 */
using System;
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    [Localizable(false)]
    public static class LuxSciConstants
    {
        /// <summary>
        /// A bare host name, with no scheme or path.
        /// </summary>
        public const string HostUrl = "rest.luxsci.com";
        public const string OpsConfigFilename = "opsconfig.xml";

        public const string AddToTrackingKey = "addToTracking";
        public const string TemplateIdKey = "templateId";

        public const string DynamicContentFilename = "dynamiccontent.txt";

        public static readonly TimeSpan AuthCodeMinimumRemainingLife = TimeSpan.FromMinutes(5);
        /// <summary>
        /// AuthPath and UserPath are full paths under the same /perl/api/v2 prefix, while
        /// SendMailPathSuffix begins with a slash and is only a trailing segment.
        /// </summary>
        public const string AuthPath = "/perl/api/v2/auth";
        public const string SendMailPathSuffix = "/email/send";
        public const string UserPath = "/perl/api/v2/user";
        public static readonly TimeSpan AcceptanceCheckSettleDelay = TimeSpan.FromSeconds(5);

        public static readonly TimeSpan AcceptanceCheckLookback = TimeSpan.FromDays(1);

        /// <summary>
        /// Event names are short lowercase tokens, and the feedback loop one is shortened to fbl.
        /// </summary>
        public const string EventSent     = "sent";
        public const string EventDelivery = "delivery";
        public const string EventClicks   = "clicks";
        public const string EventOpens    = "opens";
        public const string EventFeedbackloop = "fbl";

        public const string ConnectionClosedError = "The underlying connection was closed";
        public const int    PayloadNotReceivedStatusCode = 475;
        public const int    NotQueuedServiceUnavailableStatusCode = 503;

        public const string SendRetryPolicySafe   = "Safe";
        public const string SendRetryPolicyLegacy = "Legacy";

        public const string ReportHeaderOperatorExact = "is";

        public const string DeliveryStateQueued = "queued";

        public const int MaxRetryLogEntries = 10;

        public const string OverrideTimeStampConfig = "LuxsciOverrideOHStateTimestampUsingServerTimezone";

        public const int MetricsUpdatePageSizeDefault = 1000;

        public const string FulfillmentActivitiesPageIndex = "faPageIndex";
        public const string FulfillmentActivitiesPageSize = "faPageSize";
        public const string FulfillmentActivitiesBatchUpdate = "faBatchUpdate";
        public const string LuxSciTraceSyncTaks = "LuxSci Trace Channel Synchronization Tasks";
        public const string BatchFailed = "BatchFailed";
        public const string BatchSuccess = "BatchSuccess";
        public const string BatchSize = "BatchSize";
        public const string LastBatchNumber = "LastBatchNumber";
        public const string RecoveryContent = "RecoveryContent";
        public const string TemplateId = "TemplateId";
        public const string QlExecution = "QLExecution";

        /// <summary>
        /// These two are phrase fragments rather than whole messages.
        /// </summary>
        public const string DeduplicationDetailsSubject = "has already received a message with the subject";
        public const string DeduplicationDetailsWindow = "within duplication window";

        public const string MissingOrEmptyBody = "Missing or empty body";

        /// <summary>
        /// A composite format string with one placeholder, so string.Format must get at least one
        /// argument or it throws FormatException.
        /// </summary>
        public const string SkipMissingBodyReason =
            "No resolved email body content; recipient skipped (Skip When Missing Body Content enabled). RPContactID: {0}";
    }
}
