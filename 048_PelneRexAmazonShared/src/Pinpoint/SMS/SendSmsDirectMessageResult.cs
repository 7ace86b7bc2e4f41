namespace PelneRex.Amazon.Shared.Pinpoint.SMS
{
    /// <summary>
    /// Result of a direct SMS message send operation.
    /// </summary>
    public class SendSmsDirectMessageResult
    {
        /// <summary>
        /// The number of messages that were successfully delivered.
        /// </summary>
        public long SentCount { get; set; }

        /// <summary>
        /// The number of messages that failed to be delivered.
        /// </summary>
        public long UndeliveredCount { get; set; }

        /// <summary>
        /// The last error message encountered, if any.
        /// </summary>
        public string? LastErrorMessage { get; set; }
    }
}
