/*
 * Turns one row of the raw recipient data export, read through a CsvReader by header name, into an
 * event with its address, event kind, timestamp, URL, and the channel and execution columns saved
 * with the message. IsValid then keeps only the rows of one channel and execution. The protected
 * parameterless constructor and setters let a derived row fill the same properties from other
 * columns and reuse ParseDate.
 */
using LumenWorks.Framework.IO.Csv;
using System;
using System.Globalization;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// One event of the raw recipient data export: who, what, when, and the columns the send saved with the message
    /// (the channel and its execution), which tell whose event it is.
    /// </summary>
    public class CsvFulfillmentRow
    {
        public CsvFulfillmentRow(CsvReader csv)
        {
            EmailAddress = csv["Email"];
            FulfillmentState = ToEngagement(csv["Event Type"]);
            EventTimestamp = ParseDate(csv["Event Timestamp"]);
            URL = csv["URL"];
            ChannelID = csv["ChannelID"];
            // A missing or non-numeric execution ID becomes 0, so such a row can only match
            // execution 0.
            ChannelExecutionID = int.TryParse(csv["ChannelExecutionID"], out var id) ? id : 0;
        }

        protected CsvFulfillmentRow()
        {
        }

        public string EmailAddress { get; protected set; } = string.Empty;

        public EngagementExportType FulfillmentState { get; protected set; }

        public DateTime EventTimestamp { get; protected set; }

        public string URL { get; protected set; } = string.Empty;

        public string ChannelID { get; protected set; } = string.Empty;

        public int ChannelExecutionID { get; protected set; }

        /// <summary>
        /// A row counts for an execution when it is a known event of an address sent by this channel in that execution.
        /// </summary>
        public bool IsValid(Guid channelId, int channelExecutionId)
        {
            // ChannelID is kept as text and parsed only here, so a value that is not a GUID fails
            // the check.
            return FulfillmentState != EngagementExportType.None
                && !string.IsNullOrWhiteSpace(EmailAddress)
                && Guid.TryParse(ChannelID, out var rowChannelId) && rowChannelId == channelId
                && ChannelExecutionID == channelExecutionId;
        }

        protected static DateTime ParseDate(string value)
        {
            // The exact sync format is tried first. If it does not fit, a general
            // invariant-culture parse is used, which throws FormatException when that also fails.
            return DateTime.TryParseExact(value, AcousticHelper.SyncDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date
                : DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        private static EngagementExportType ToEngagement(string eventType)
        {
            // Spaces are removed and the text is lower-cased before matching, so "Click Through"
            // maps to ClickThrough. Any other type becomes None, which IsValid rejects.
            return eventType.Replace(" ", string.Empty).ToLowerInvariant() switch
            {
                "sent" => EngagementExportType.Sent,
                "suppressed" => EngagementExportType.Suppressed,
                "open" => EngagementExportType.Opened,
                "clickthrough" => EngagementExportType.ClickThrough,
                "optout" => EngagementExportType.Unsubscribed,
                "hardbounce" => EngagementExportType.HardBounced,
                "softbounce" => EngagementExportType.SoftBounced,
                "replyabuse" => EngagementExportType.ReplyAbuse,
                "replychangeaddress" => EngagementExportType.ReplyChangeAddress,
                "replymailblock" => EngagementExportType.ReplyMailBlock,
                "replymailrestriction" => EngagementExportType.ReplyMailRestriction,
                "replyother" => EngagementExportType.ReplyOther,
                _ => EngagementExportType.None,
            };
        }
    }
}
