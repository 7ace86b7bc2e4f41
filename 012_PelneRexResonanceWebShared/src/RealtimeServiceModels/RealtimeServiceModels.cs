using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System.ComponentModel;

namespace PelneRex.Resonance.Web.Shared.RealtimeServiceModels
{
    /// <summary>
    /// Visitor object
    /// </summary>
    public class Visitor : IVisitor, IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer
    {
        /// <summary>
        /// Visitor Profile ID
        /// </summary>
        [Description("Visitor Profile ID")]
        public string? VisitorID { get; set; }

        /// <summary>
        /// Device ID
        /// </summary>
        [Description("Device ID")]
        public string? DeviceID { get; set; }

        /// <summary>
        /// Impression ID
        /// </summary>
        [Description("Impression ID")]
        public string? ImpressionID { get; set; }

        /// <summary>
        /// ndicates if Visitor ID is the Master Key
        /// </summary>
        [Description("ndicates if Visitor ID is the Master Key")]
        public bool IsMasterKey { get; set; }

        /// <summary>
        /// Indicates if the visitor has any alternate keys
        /// </summary>
        [Description("Indicates if the visitor has any alternate keys")]
        public bool HasAlternativeKey { get; set; }

        /// <summary>
        /// Known keys
        /// </summary>
        [Description("Known keys")]
        public List<VistorKeyAvailability>? Keys { get; set; }

        /// <summary>
        /// Visitor View (if requested)
        /// </summary>
        [Description("Visitor View (if requested)")]
        public VisitorView? View { get; set; }

        /// <summary>
        /// Session ID
        /// </summary>
        [Description("Session ID")]
        public string? SessionID { get; set; }
    }

    /// <summary>
    /// Basic visitor object
    /// </summary>
    public class VisitorBasic : IVisitor, IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer
    {
        /// <summary>
        /// Visitor ID
        /// </summary>
        [Description("Visitor ID")]
        public string? VisitorID { get; set; }

        /// <summary>
        /// Device ID
        /// </summary>
        [Description("Device ID")]
        public string? DeviceID { get; set; }


        /// <summary>
        /// Session ID
        /// </summary>
        [Description("Session ID")]
        public string? SessionID { get; set; }
    }

    /// <summary>
    /// Event logging details
    /// </summary>
    public record RealtimeBatchEvent
    {
        /// <summary>
        /// Event name
        /// </summary>
        [Description("Event name")]
        public string? EventName { get; set; }

        /// <summary>
        /// Additional event parameter e.g. URL for link clicks
        /// </summary>
        [Description("Additional event parameter e.g. URL for link clicks")]
        public string? EventDetail { get; set; }

        /// <summary>
        /// Metric value, if applicable
        /// </summary>
        [Description("Metric value, if applicable")]
        public double? MetricValue { get; set; }

        /// <summary>
        /// NORTALIA channel execution ID if event is related to a specific NORTALIA interaction channel instance
        /// </summary>
        [Description("NORTALIA channel execution ID if event is related to a specific NORTALIA interaction channel instance")]
        public int? ChannelExecutionID { get; set; }

        /// <summary>
        /// RPContentID if event is related to a specific NORTALIA interaction outbound channel instance
        /// </summary>
        [Description("RPContentID if event is related to a specific NORTALIA interaction outbound channel instance")]
        public string? RPContactID { get; set; }

        /// <summary>
        /// For NORTALIA landing pages, the page published ID
        /// </summary>
        [Description("For NORTALIA landing pages, the page published ID")]
        public int? PagePublishedID { get; set; }

        /// <summary>
        /// Publish ID, if event applies to a specific asset
        /// </summary>
        [Description("Publish ID, if event applies to a specific asset")]
        public string? ContentID { get; set; }

        /// <summary>
        /// Goal details, if applicable
        /// </summary>
        [Description("Goal details, if applicable")]
        public GoalEvent? GoalDetails { get; set; }

        /// <summary>
        /// The referrer to this page, if applicable
        /// </summary>
        [Description("The referrer to this page, if applicable")]
        public string? PageReferral { get; set; }

        /// <summary>
        /// Request URL, if applicable
        /// </summary>
        [Description("Request URL, if applicable")]
        public string? RequestURL { get; set; }

        /// <summary>
        /// Impression ID
        /// </summary>
        [Description("Impression ID")]
        public string? ImpressionID { get; set; }

        /// <summary>
        /// If a ProfileMerge event, details of the merged visitor IDS
        /// </summary>
        [Description("If a ProfileMerge event, details of the merged visitor IDS")]
        public MergeHistory? MergeDetails { get; set; }

        /// <summary>
        /// Metadata associated with the event(s)
        /// </summary>
        [Description("Metadata associated with the event(s)")]
        public List<EventMetaItem> Metadata { get; set; } = new();

        /// <summary>
        /// Event time (If blank, populated by API)
        /// </summary>
        [Description("Event time (If blank, populated by API)")]
        public string? EventTime { get; set; }

        /// <summary>
        /// Message list ID, if applicable
        /// </summary>
        [Description("Message list ID, if applicable")]
        public int? MessageListID { get; set; }

        /// <summary>
        /// Message ID, if applicable
        /// </summary>
        [Description("Message ID, if applicable")]
        public int? MessageID { get; set; }

        /// <summary>
        /// Message name, if applicable
        /// </summary>
        [Description("Message name, if applicable")]
        public string? MessageName { get; set; }
    }

    /// <summary>
    /// Goal event details
    /// </summary>
    public class GoalEvent
    {
        /// <summary>
        /// Goal name
        /// </summary>
        [Description("Goal name")]
        public string? GoalName { get; set; }
        public string? GoalContentID { get; set; }
        /// <summary>
        /// Null when no decision results accompany the goal; an empty list is a separate state.
        /// </summary>
        public List<GoalDecisionResult>? DecisionResults { get; set; }
        public List<string>? GoalAssets { get; set; }
    }

    /// <summary>
    /// One decision result attached to a goal event through GoalEvent.DecisionResults.
    /// </summary>
    public class GoalDecisionResult
    {
        public string? ContentID { get; set; }
        public string? IndexResult { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted value reads as 0. PublishedInstanceID beside it stays null
        /// when omitted.
        /// </summary>
        public int HistoryID { get; set; }
        public int? PublishedInstanceID { get; set; }
        public string? PageName { get; set; }
    }

    /// <summary>
    /// One name/value pair in RealtimeBatchEvent.Metadata. Both members may be null.
    /// </summary>
    public class EventMetaItem
    {
        public string? Name { get; set; }
        public string? Value { get; set; }
        /// <summary>
        /// Defaults to false when omitted.
        /// </summary>
        public bool IgnoreForCache { get; set; }
    }

    /// <summary>
    /// Events starts empty rather than null, so an empty batch can be enumerated without a null
    /// check unless null is assigned.
    /// </summary>
    public class RealtimeEventsWithIdentity : IdentityObject
    {
        /// <summary>
        /// Events to register
        /// </summary>
        [Description("Events to register")]
        public List<RealtimeBatchEvent> Events { get; set; } = new List<RealtimeBatchEvent>();
    }

    /// <summary>
    /// Most string members default to string.Empty rather than null, so an omitted value reads as
    /// empty. Only TriggerKey, EmailAddressField, FileID and ChannelExecutionID use null to mark a
    /// missing value.
    /// </summary>
    public class NORTALIAFormData
    {
        public int? ChannelExecutionID { get; set; }
        public string RPContactID { get; set; } = string.Empty;
        public string FormID { get; set; } = string.Empty;
        public string PublishID { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list, so a form with no items has a count of zero rather than a null
        /// list.
        /// </summary>
        public List<NORTALIAFormDataItem> Items { get; set; } = new();
        public string VisitorID { get; set; } = string.Empty;
        public string DeviceID { get; set; } = string.Empty;
        public string? TriggerKey { get; set; }
        public string ImpressionID { get; set; } = string.Empty;
        public string RedirectURL { get; set; } = string.Empty;
        public string? EmailAddressField { get; set; }
        public Guid? FileID { get; set; }
    }

    public class NORTALIAFormDataItem
    {
        public string? Key { get; set; }
        public string? Value { get; set; }
        public bool IsCustomField { get; set; }
    }

    /// <summary>
    /// Decision request that can be serialized into the system (no actions allowed).
    /// </summary>
    public class SerializedDecisionRequest
    {
        /// <summary>
        /// Array of profile visitors to include in the profile merge
        /// </summary>
        public List<SerializedDecisionRequestVisitor>? Visitors { get; set; }

        /// <summary>
        /// NORTALIA interaction channel execution ID, if the call is originating from an NORTALIA channel
        /// </summary>
        public int? ChannelExecutionID { get; set; }

        /// <summary>
        /// Contact key, if the call is using the NORTALIA subscriber key
        /// </summary>
        public string? RPContactID { get; set; }

        /// <summary>
        /// Default index for decisions that don't hit
        /// </summary>
        public int DefaultIndex { get; set; }
    }

    /// <summary>
    /// Visitor within decision request that can be serialized into the system (no actions allowed).
    /// </summary>
    public class SerializedDecisionRequestVisitor
    {
        /// <summary>
        /// Shape of each entry in SerializedDecisionRequest.Visitors; every member is optional.
        /// </summary>
        public string? Id { get; set; }
        public IdentityLookup? Identity { get; set; }
        public List<VisitorAttribute>? Attributes { get; set; }
        public GeolocationCoords? Geolocation { get; set; }
    }


    /// <summary>
    /// Smart asset API request
    /// </summary>
    public class SmartAssetRequest : IVisitor, IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer, ISmartAssetRequest
    {
        /// <summary>
        /// Session ID
        /// </summary>
        [Description("Session ID")]
        public string? SessionID { get; set; }
        /// <summary>
        /// Device ID
        /// </summary>
        [Description("Device ID")]
        public string? DeviceID { get; set; }
        /// <summary>
        /// Optional impression ID
        /// </summary>
        [Description("Optional impression ID")]
        public string? ImpressionID { get; set; }
        /// <summary>
        /// Identity lookup
        /// </summary>
        [Description("Identity lookup")]
        public IdentityLookup? Identity { get; set; }
        /// <summary>
        /// Indicates if a page visit can be persisted in the profile
        /// </summary>
        [Description("Indicates if a page visit can be persisted in the profile")]
        [DefaultValue(ProfileMergeType.DisableMerge)]
        public ProfileMergeType ProfileMergeMode { get; set; }
        /// <summary>
        /// If RegisterVisit is true, the details of visit
        /// </summary>
        [Description("If RegisterVisit is true, the details of visit")]
        public SmartAssetVisit? VisitDetails { get; set; }
        /// <summary>
        /// Smart asset search details
        /// </summary>
        [Description("Smart asset search details")]
        public List<SmartAssetDetails>? AssetLookups { get; set; }
        /// <summary>
        /// For NORTALIA landing pages, the page published ID
        /// </summary>
        [Description("For NORTALIA landing pages, the page published ID")]
        public int? PagePublishedID { get; set; }
        /// <summary>
        /// Visitor profile parameters
        /// </summary>
        [Description("Visitor profile parameters")]
        public List<VisitorAttribute>? Parameters { get; set; }
        /// <summary>
        /// URL of requesting page
        /// </summary>
        [Description("URL of requesting page")]
        public string? RequestURL { get; set; }
        /// <summary>
        /// Geolocation coordinates
        /// </summary>
        [Description("Geolocation coordinates")]
        public GeolocationCoords? Geolocation { get; set; }
        /// <summary>
        /// Client offset in minutes from UTC
        /// </summary>
        [Description("Client offset in minutes from UTC")]
        [DefaultValue(0)]
        public int? MinuteOffsetUTC { get; set; }
        /// <summary>
        /// Context API is called from, used for non web page calls to persist decision metadata
        /// </summary>
        [Description("Context API is called from, used for non web page calls to persist decision metadata")]
        public string? APIContext { get; set; }
        /// <summary>
        /// Used by NORTALIA for message list management
        /// </summary>
        [Description("Used by NORTALIA for message list management")]
        public bool? IsMasterMessage { get; set; }
        /// <summary>
        /// Supplies the ISmartAssetRequest channel execution and contact values; leaving it null
        /// makes both null.
        /// </summary>
        [Description("Outbound interaction tracking details")]
        public OutboundOfferTrackingDetails? InteractionTracking { get; set; }
        /// <summary>
        /// Visitor identifier
        /// </summary>
        [Description("Visitor identifier")]
        string? IVisitorIDContainer.VisitorID
        {
            // Reads through to Identity and gives null when no identity lookup was sent. This is
            // an explicit interface member, so the ID is reachable only through an
            // IVisitorIDContainer reference, not as a public property of the request.
            get
            {
                return this.Identity?.VisitorID;
            }
            // The setter writes through to Identity and silently discards the value when Identity
            // is null, so assign Identity before setting VisitorID through IVisitorIDContainer.
            set
            {
                if (this.Identity != null)
                {
                    this.Identity.VisitorID = value;
                }
            }
        }
        /// <summary>
        /// Replaces Identity.VisitorID in place and keeps no copy of the incoming value, so a
        /// second call passes the already-processed ID back into the helper. Does nothing when
        /// Identity is null.
        /// </summary>
        public void DecryptVisitorID()
        {
            if (this.Identity != null)
            {
                this.Identity.VisitorID = WebConfigurationHelper.GetDecryptedVisitorID(this.Identity.VisitorID);
            }
        }

        /// <summary>
        /// The channel execution and contact values for ISmartAssetRequest come from
        /// InteractionTracking, so both read as null when no tracking details were supplied.
        /// </summary>
        int? ISmartAssetRequest.ChannelExecutionID => InteractionTracking?.ChannelExecutionID;
        string? ISmartAssetRequest.RPContactID => InteractionTracking?.RPContactID;
        /// <summary>
        /// Returns the same list instance as Parameters, so changes made through
        /// ISmartAssetRequest.Attributes also show up in Parameters.
        /// </summary>
        List<VisitorAttribute>? ISmartAssetRequest.Attributes => this.Parameters;
        /// <summary>
        /// Request tracking mode
        /// </summary>
        [Description("Request tracking mode")]
        [DefaultValue(TrackingMode.Standard)]
        public TrackingMode TrackingMode { get; set; }
    }

    /// <summary>
    /// Smart Asset decision response
    /// </summary>
    public class SmartAssetResults
    {
        /// <summary>
        /// Decision results collection
        /// </summary>
        [Description("Decision results collection")]
        public List<DecisionResult> Results { get; set; } = null!;
        /// <summary>
        /// Visitor profile details
        /// </summary>
        [Description("Visitor profile details")]
        public Visitor Visitor { get; set; } = null!;
    }

    /// <summary>
    /// Smart asset visit
    /// </summary>
    public class SmartAssetVisit
    {
        /// <summary>
        /// Indicates if this is a new visitor
        /// </summary>
        [Description("Indicates if this is a new visitor")]
        public bool IsNewVisitor { get; set; }
        /// <summary>
        /// If web page call, the referrer to the page
        /// </summary>
        [Description("If web page call, the referrer to the page")]
        public string? PageReferrer { get; set; }
        /// <summary>
        /// Optional view name to fetch as part of registration
        /// </summary>
        [Description("Optional view name to fetch as part of registration")]
        public string? ViewName { get; set; }
    }


    /// <summary>
    /// Smart asset API request
    /// </summary>
    public class SmartAssetRequestObsolete : IDecisionRequestWithIdentity, IVisitor, IVisitorIDContainer, IDeviceIDContainer, ISessionIDContainer, ISmartAssetRequest
    {
        /// <summary>
        /// Identity lookup
        /// </summary>

        public IdentityLookup? Identity { get; set; }
        /// <summary>
        /// Holds the device, impression, offset, channel, contact and attribute values that this
        /// type exposes through its interfaces. This class keeps no separate copy of them.
        /// </summary>
        public DynamicContentRequest? DecisionRequest { get; set; }
        /// <summary>
        /// Uses SmartAssetLookup, which carries the result options inline. SmartAssetRequest
        /// instead uses SmartAssetDetails with a nested ResultOptions object.
        /// </summary>
        public List<SmartAssetLookup>? AssetLookups { get; set; }

        /// <summary>
        /// Every interface member of this type delegates to Identity or DecisionRequest. When those
        /// are null, reads return null and setters drop the value. SessionID is the only identifier
        /// stored directly on this class.
        /// </summary>
        string? IVisitorIDContainer.VisitorID { get => Identity?.VisitorID; set { if (this.Identity != null) { this.Identity.VisitorID = value; } } }
        /// <summary>
        /// DeviceID lives only on DecisionRequest, so it cannot be stored until DecisionRequest is
        /// set.
        /// </summary>
        string? IDeviceIDContainer.DeviceID { get => this.DecisionRequest?.DeviceID; set { if (this.DecisionRequest != null) { this.DecisionRequest.DeviceID = value; } } }
        string? ISmartAssetRequest.APIContext => this.DecisionRequest?.APIContext;
        int? ISmartAssetRequest.ChannelExecutionID => this.DecisionRequest?.ChannelExecutionID;
        string? ISmartAssetRequest.ImpressionID => this.DecisionRequest?.ImpressionID;
        bool? ISmartAssetRequest.IsMasterMessage => this.DecisionRequest?.IsMasterMessage;
        int? ISmartAssetRequest.MinuteOffsetUTC => this.DecisionRequest?.MinuteOffsetUTC;
        string? ISmartAssetRequest.RPContactID => this.DecisionRequest?.RPContactID;
        /// <summary>
        /// Returns DecisionRequest's own list instance, not a copy.
        /// </summary>
        List<VisitorAttribute>? ISmartAssetRequest.Attributes => this.DecisionRequest?.Attributes;
        /// <summary>
        /// Session ID
        /// </summary>
        public string? SessionID { get; set; }
    }

    /// <summary>
    /// Smart Asset lookup
    /// </summary>
    public class SmartAssetDetails
    {
        /// <summary>
        /// Smart Asset Publish ID for non-context based decisions
        /// </summary>
        [Description("Smart Asset Publish ID for non-context based decisions")]
        public string? PublishID { get; set; }
        /// <summary>
        /// Context search options
        /// </summary>
        [Description("Context search options")]
        public ContextDetails? ContextSearch { get; set; }
        /// <summary>
        /// Smart Asset Result Options
        /// </summary>
        [Description("Smart Asset Result Options")]
        public SmartAssetResultOptions? ResultOptions { get; set; }
    }

    /// <summary>
    /// SearchOperator is a non-nullable enum, so an omitted value takes the enum's zero value.
    /// </summary>
    public class ContextDetails
    {
        /// <summary>
        /// Full context path
        /// </summary>
        [Description("Full context path")]
        public string? ContextPath { get; set; }
        /// <summary>
        /// Search operator
        /// </summary>
        [Description("Search operator")]
        public ContextSearch SearchOperator { get; set; }
        /// <summary>
        /// Optional smart asset tag search
        /// </summary>
        [Description("Optional smart asset tag search")]
        public string? TagSearch { get; set; }
    }

    /// <summary>
    /// Smart asset results returned from decision API call
    /// </summary>
    public class SmartAssetResultOptions
    {
        /// <summary>
        /// For recommendation smart assets, the minimum and maximum rank to return
        /// </summary>
        [Description("For recommendation smart assets, the minimum and maximum rank to return")]
        public RecommendationRankRequest? RecommendationRanks { get; set; }
        /// <summary>
        /// Number of content results to return for each rule smart asset
        /// </summary>
        [Description("Number of content results to return for each rule smart asset")]
        [DefaultValue(1)]
        public int? NumberOfResults { get; set; }
        /// <summary>
        /// Applies the NumberOfResults parameter to nested smart assets, otherwise only one nested content selected
        /// </summary>
        [Description("Applies the NumberOfResults parameter to nested smart assets, otherwise only one nested content selected")]
        public bool? ApplyNumberResultsToNested { get; set; }
        /// <summary>
        /// If true, NumberOfResults is ignored and all rule smart asset results are returned
        /// </summary>
        [Description("If true, NumberOfResults is ignored and all rule smart asset results are returned")]
        [DefaultValue(false)]
        public bool? ReturnAll { get; set; }
    }

    /// <summary>
    /// Context decision request
    /// </summary>
    public class SmartAssetLookup
    {
        /// <summary>
        /// Smart Asset Publish ID
        /// </summary>
        [Description("Smart Asset Publish ID")]
        public string? PublishID { get; set; }
        /// <summary>
        /// Smart Asset Context Path
        /// </summary>
        [Description("Smart Asset Context Path")]
        public string? ContextPath { get; set; }
        /// <summary>
        /// For recommendation smart assets, the minimum and maximum rank to return
        /// </summary>
        [Description("For recommendation smart assets, the minimum and maximum rank to return")]
        public RecommendationRankRequest? RecommendationRanks { get; set; }
        /// <summary>
        /// Number of content results to return for each rule smart asset
        /// </summary>
        [Description("Number of content results to return for each rule smart asset")]
        [DefaultValue(1)]
        public int? NumberOfResults { get; set; }
        /// <summary>
        /// Applies the NumberOfResults parameter to nested, otherwise only one nested content selected
        /// </summary>
        [Description("Applies the NumberOfResults parameter to nested, otherwise only one nested content selected")]
        public bool? ApplyNumberResultsToNested { get; set; }
        /// <summary>
        /// If true, NumberOfResults is ignored and all rule smart asset results are returned
        /// </summary>
        [Description("If true, NumberOfResults is ignored and all rule smart asset results are returned")]
        [DefaultValue(false)]
        public bool? ReturnAll { get; set; }
    }

    /// <summary>
    /// OverallStatus is a separate flag and is not computed from the nested items by anything in
    /// this type. NORTALIAClientID reads as Guid.Empty when it is not set.
    /// </summary>
    public class SystemStatus
    {
        public bool OverallStatus { get; set; }
        public AgentStatus? RealtimeAgent { get; set; }
        public CacheStatusItems? Caches { get; set; }
        public List<MemoryCacheStatus>? MemoryCaches { get; set; }
        public QueueStatus? Queues { get; set; }
        public string? Version { get; set; }
        public Guid NORTALIAClientID { get; set; }
    }

    /// <summary>
    /// Memory cache status
    /// </summary>
    public class MemoryCacheStatus
    {
        public string? Name { get; set; }
        /// <summary>
        /// Non-nullable, so an unreported count reads as 0.
        /// </summary>
        public int Count { get; set; }
    }

    /// <summary>
    /// Each entry is null when that cache was not reported.
    /// </summary>
    public class CacheStatusItems
    {
        public StatusItem? NonVisitorData { get; set; }
        public StatusItem? VisitorProfile { get; set; }
        public StatusItem? VisitorHistory { get; set; }
        public StatusItem? ProductRecommendations { get; set; }
        public StatusItem? VisitorBackup { get; set; }
        public StatusItem? MessageHistory { get; set; }
        public StatusItem? VisitorReadonlyParameter { get; set; }
        public StatusItem? OfferHistory { get; set; }
    }

    public class QueueStatus
    {
        public StatusItem? ClientQueues { get; set; }
        public StatusItem? EventQueue { get; set; }
        public StatusItem? ListenerQueue { get; set; }

        /// <summary>
        /// The path entries are reported separately from the queue entries above, each with its own
        /// status and message.
        /// </summary>
        public StatusItem? FormQueuePath { get; set; }
        public StatusItem? EventsQueuePath { get; set; }
        public StatusItem? CacheOutputQueuePath { get; set; }
        public StatusItem? ListenerQueuePath { get; set; }

    }

    /// <summary>
    /// Nested status for the background agent; each member is null when not reported.
    /// </summary>
    public class AgentStatus
    {
        /// <summary>
        /// Nullable, so an absent value stays distinct from false.
        /// </summary>
        public bool? InProcessAgentEnabled { get; set; }
        public string? AgentURL { get; set; }
        public StatusItem? ServiceStatus { get; set; }
        public DatabaseStatus? Databases { get; set; }
        public StatusItem? ClientAvailability { get; set; }
        public string? Version { get; set; }
    }


    public class DatabaseStatus
    {
        public StatusItem? PulseDatabase { get; set; }
        public StatusItem? LoggingDatabase { get; set; }
        public StatusItem? ClientOperationalDatabase { get; set; }
        public StatusItem? DataWarehouse { get; set; }
        /// <summary>
        /// Named entries for any further databases; the four fixed databases above use unnamed
        /// StatusItem values.
        /// </summary>
        public List<DatabaseStatusItem>? AuxDatabases { get; set; }
    }

    public class DatabaseStatusItem
    {
        public string? DatabaseName { get; set; }
        /// <summary>
        /// Non-nullable, so an entry without a status reads as false.
        /// </summary>
        public bool Status { get; set; }
        public string? Message { get; set; }
    }

    /// <summary>
    /// Shared shape for the fixed cache, queue, database and agent health entries.
    /// </summary>
    public class StatusItem
    {
        public bool Status { get; set; }
        public string? Message { get; set; }
    }

    /// <summary>
    /// Same Status and Message shape as StatusItem, plus Info. It is a separate type, so one cannot
    /// be assigned where the other is expected.
    /// </summary>
    public class CacheStatus
    {
        /// <summary>
        /// True if cache is functional
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// Information about the cache
        /// </summary>
        public string? Message { get; set; }

        /// <summary>
        /// Cache specific information
        /// </summary>
        public string? Info { get; set; }
    }

    /// <summary>
    /// Both members are optional and may be null.
    /// </summary>
    public class ValueLookupResult
    {
        public string? ID { get; set; }
        public string? Value { get; set; }
    }

    public class VersionInfo
    {
        /// <summary>
        /// Each version is null when it was not reported.
        /// </summary>
        public string? RealtimeVersion { get; set; }
        public string? RealtimeAgentVersion { get; set; }
    }
}
