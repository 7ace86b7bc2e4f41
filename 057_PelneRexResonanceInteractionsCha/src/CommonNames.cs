/*
 * Holds string constants only, with no behavior: field names, two table names, message status
 * words, keyword spellings and Twilio webhook parameter names. Each is a compile-time const, so
 * the literal is copied into every assembly that uses it. Changing a value therefore takes effect
 * in those assemblies only when they are rebuilt.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    /// <summary>
    /// Provides reusable string constants shared across Twilio channel projects, eliminating
    /// duplicate literals within each assembly and ensuring consistent naming throughout the codebase.
    /// </summary>
    public static class CommonNames
    {
        /// <summary>
        /// Callers see the values, not the constant names, so ChannelExecutionId stands for the
        /// text ChannelExecutionID, with an upper-case ID.
        /// </summary>
        public const string ChannelExecutionId = "ChannelExecutionID";
        public const string CorrelationId = "CorrelationID";
        public const string RpContactId = "RPContactID";
        public const string EventName = "EventName";
        public const string FulfillmentState = "FulfillmentState";
        public const string TwilioNumber = "TwilioNumber";
        public const string PhoneNumber = "PhoneNumber";
        public const string ActivityDate = "ActivityDate";
        public const string MessagingServiceID = "MessagingServiceID";
        public const string Activity = "Activity";
        /// <summary>
        /// A table name rather than a field name; TwilioEventsTableName further down is the only
        /// other table name in the class.
        /// </summary>
        public const string SuppressionTableName = "TwilioSMS_Suppression";
        public const string Timestamp = "Timestamp";
        /// <summary>
        /// Message status words in title case. Canceled is spelled with one l and InvalidNumber has
        /// no space, so an exact string comparison has to use these forms.
        /// </summary>
        public const string Queued = "Queued";
        public const string Sent = "Sent";
        public const string Delivered = "Delivered";
        public const string Undelivered = "Undelivered";
        public const string Failed = "Failed";
        public const string Read = "Read";
        public const string Canceled = "Canceled";
        public const string InvalidNumber = "InvalidNumber";
        /// <summary>
        /// The only value in the class that contains a space.
        /// </summary>
        public const string MobileOriginated = "Mobile Originated";
        /// <summary>
        /// Keyword spellings in title case; as their constant names note, StopAll and OptOut have
        /// no space or dash. The same thirteen words appear again in upper case further down.
        /// </summary>
        public const string Stop = "Stop";
        public const string StopAllNoSpace = "StopAll";
        public const string Unsubscribe = "Unsubscribe";
        public const string Cancel = "Cancel";
        public const string End = "End";
        public const string Quit = "Quit";
        public const string OptOutNoDash = "OptOut";
        public const string Revoke = "Revoke";
        public const string Start = "Start";
        public const string Yes = "Yes";
        public const string Unstop = "Unstop";
        public const string Help = "Help";
        public const string Info = "Info";
        /// <summary>
        /// Error fields, then the events table together with its key, creation-time and
        /// processed-flag field names.
        /// </summary>
        public const string ErrorCode = "ErrorCode";
        public const string ErrorMessage = "ErrorMessage";
        public const string TwilioEventsTableName = "NORTALIA_TwilioEvents";
        public const string EventKey = "EventKey";
        public const string CreatedUtc = "CreatedUtc";
        public const string IsProcessed = "IsProcessed";
        /// <summary>
        /// Upper-case forms of the thirteen title-case keywords above, listed in a different order.
        /// Adding a keyword to one list does not add it to the other.
        /// </summary>
        public const string StopUpperCase = "STOP";
        public const string StopAllUpperCase = "STOPALL";
        public const string UnsubscribeUpperCase = "UNSUBSCRIBE";
        public const string CancelUpperCase = "CANCEL";
        public const string EndUpperCase = "END";
        public const string RevokeUpperCase = "REVOKE";
        public const string OptOutUpperCase = "OPTOUT";
        public const string QuitUpperCase = "QUIT";
        public const string StartUpperCase = "START";
        public const string YesUpperCase = "YES";
        public const string UnstopUpperCase = "UNSTOP";
        public const string HelpUpperCase = "HELP";
        public const string InfoUpperCase = "INFO";
        /// <summary>
        /// From here on, most names match form fields Twilio posts for message status callbacks and
        /// incoming messages, such as MessageSid, SmsStatus, Body and NumMedia. The names ending in
        /// FromEvent are separate names kept alongside the plain ones.
        /// </summary>
        public const string MessagingServiceSid = "MessagingServiceSid";
        public const string ApiVersion = "ApiVersion";
        public const string MessageStatus = "MessageStatus";
        public const string SmsSid = "SmsSid";
        public const string SmsStatus = "SmsStatus";
        public const string To = "To";
        public const string From = "From";
        public const string MessageSid = "MessageSid";
        public const string AccountSid = "AccountSid";
        public const string EventType = "EventType";
        public const string MessagingServiceSidFromEvent = "MessagingServiceSidFromEvent";
        public const string ClickTime = "ClickTime";
        public const string SmsSidFromEvent = "SmsSidFromEvent";
        public const string Link = "Link";
        public const string AccountSidFromEvent = "AccountSidFromEvent";
        public const string StatusCallback = "StatusCallback";
        public const string UserAgent = "UserAgent";
        public const string ToCountry = "ToCountry";
        public const string ToState = "ToState";
        public const string SmsMessageSid = "SmsMessageSid";
        public const string NumMedia = "NumMedia";
        public const string ToCity = "ToCity";
        public const string FromZip = "FromZip";
        public const string FromState = "FromState";
        public const string FromCity = "FromCity";
        public const string Body = "Body";
        public const string FromCountry = "FromCountry";
        public const string ToZip = "ToZip";
        public const string NumSegments = "NumSegments";
    }
}
