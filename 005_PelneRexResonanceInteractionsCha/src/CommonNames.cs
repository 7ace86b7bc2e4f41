namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Shared field, collection, entity and element names for the Facebook channels. Field names
    /// must match the column headers in the offline event reports, so renaming a value breaks
    /// matching against existing reports and stored collections.
    /// </summary>
    public class CommonNames
    {
        /// <summary>
        /// This is the Offline Event ID that is defined in Facebook offline event reports
        /// </summary>
        public const string OfflineEventId = "OfflineEventID";

        /// <summary>
        /// Channel execution ID that is defined in Facebook offline event reports
        /// </summary>
        public const string ChannelExecutionId = "ChannelExecutionID";

        /// <summary>
        /// Channel ID that is defined in Facebook offline event reports
        /// </summary>
        public const string ChannelId = "ChannelID";

        /// <summary>
        /// Date of conversion received
        /// </summary>
        public const string DateSent = "DateSent";

        /// <summary>
        /// Contact ID that this offline event applies to
        /// </summary>
        public const string RpContactId = "RPContactID";

        /// <summary>
        /// Event name field in Facebook offline event reports
        /// </summary>
        public const string EventName = "EventName";

        /// <summary>
        /// Offline events collection name
        /// </summary>
        public const string OfflineEventsCollectionName = "PelneRexFBOfflineEvents";

        /// <summary>
        /// Invalid offline events collection name
        /// </summary>
        public const string InvalidOfflineEventsCollectionName = "PelneRexFBOfflineInvalidEvents";

        /// <summary>
        /// Offer history offline tracking entity
        /// </summary>
        public const string OfferHistoryOfflineEventsTracking = "OfferHistory_FBOfflineEventsTracking";

        /// <summary>
        /// Offer history invalid offline tracking entity
        /// </summary>
        public const string OfferHistoryOfflineInvalidEventsTracking = "OfferHistory_FBOfflineInvalidEventsTracking";

        /// <summary>
        /// Invalid event
        /// </summary>
        public const string InvalidEvent = "InvalidEvent";

        /// <summary>
        /// Client secret editor
        /// </summary>
        public const string ClientSecretEditor = "ClientSecretEditor";

        /// <summary>
        /// Element Facebook post action element
        /// </summary>
        public const string ElementFacebookPost = "facebookPost";

        /// <summary>
        /// Element Facebook marketing action element
        /// </summary>
        public const string ElementFacebookMarketing = "facebookMarketing";

        /// <summary>
        /// Element Facebook lookalike action element
        /// </summary>
        public const string ElementFacebookLookalike = "facebookLookalike";

        /// <summary>
        /// XML regex
        /// XML cannot contain any invalid characters that aren't unicode, so this doesn't match any of those characters.
        /// </summary>
        public const string XMLRegEx = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDBFF\uDC00-\uDFFF]";
    }
}
