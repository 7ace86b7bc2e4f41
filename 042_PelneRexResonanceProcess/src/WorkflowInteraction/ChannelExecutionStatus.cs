using System.ComponentModel;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// These status values record the overall status for a broadcast.  i.e. overall status of an end channel.
    /// </summary>
    public enum ChannelExecutionStatus
    {
        /// <summary>
        /// The Description text may differ from the member name, for example NoContacts is "No
        /// Contacts".
        /// </summary>
        [Description("Initialising")]
        Initialising,
        [Description("ContactsUploaded")]
        ContactsUploaded,
        [Description("ContactsSent")]
        ContactsSent,
        [Description("Completed")]
        Completed,
        [Description("FailedToUpload")]
        FailedToUpload,
        [Description("FailedToSend")]
        FailedToSend,
        [Description("Cancelled")]
        Cancelled,
        /// <summary>
        /// Description contains a space, unlike the member name.
        /// </summary>
        [Description("No Contacts")]
        NoContacts,
        [Description("BroadcastFailed")]
        BroadcastFailed,
        /// <summary>
        /// Member name and Description differ entirely, so map by member, not by text.
        /// </summary>
        [Description("Scheduled to start")]
        ScheduledAtChannel,
        /// <summary>
        /// Channel is waiting for inbound events.
        /// </summary>
        [Description("Listening")]
        Listening,
        /// <summary>
        /// The ExactTarget plugin's triggered send was added at the channel (its XML status).
        /// </summary>
        [Description("TriggeredSendAdded")]
        TriggeredSendAdded,
        /// <summary>
        /// The ExactTarget plugin's email send is still being processed at the channel (its XML status).
        /// </summary>
        [Description("Processing")]
        Processing,
        /// <summary>
        /// The ExactTarget plugin's email send has finished at the channel (its XML status).
        /// </summary>
        [Description("Finished")]
        Finished,
        /// <summary>
        /// The Salesforce plugin's words: an execution stopped for a system issue (no campaign data),
        /// one skipped, and one that timed out; each kept apart from Cancelled and NoContacts.
        /// </summary>
        [Description("SystemIssue")]
        SystemIssue,
        [Description("Skipped")]
        Skipped,
        [Description("TimedOut")]
        TimedOut
    }

    public static class ChannelExecutionStatusNames
    {
        extension(ChannelExecutionStatus)
        {
            /// <summary>
            /// The Salesforce plugin's word for an iteration whose contacts were sent: ContactsSent
            /// itself, so the status text it is compared with is "ContactsSent" (an enum member of the
            /// same value would give both values one name).
            /// </summary>
            public static ChannelExecutionStatus Successful => ChannelExecutionStatus.ContactsSent;
        }
    }
}
