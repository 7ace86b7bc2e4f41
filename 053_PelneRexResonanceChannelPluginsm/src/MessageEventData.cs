/*
 * Holds one message event as plain settable properties with no behavior; members initialized with
 * null! stay null until a caller sets them.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class MessageEventData
    {
        public string? ResultsTableName { get; set; }
        public string EventInstanceId { get; set; } = null!;
        public string MobilePhoneNumber { get; set; } = null!;
        public string ListId { get; set; } = null!;
        public int ChannelExecutionId { get; set; }
        public string RPContactId { get; set; } = null!;
        /// <summary>
        /// Both timestamps are nullable, so an event may carry neither.
        /// </summary>
        public DateTime? ReceivedDatetime { get; set; }
        public string Content { get; set; } = null!;
        public string Action { get; set; } = null!;
        public DateTime? EntryDate { get; set; }
    }
}
