using System;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// One callback record imported from a channel. Nullable fields may be missing from the source.
    /// </summary>
    public interface IChannelCallbackServiceData
    {
        /// <summary>
        /// When the email was sent.
        /// </summary>
        DateTime? EntryDate { get; set; }

        /// <summary>
        /// The event name, e.g. "Testing ODCs"
        /// </summary>
        string Event { get; set; }

        /// <summary>
        /// The email address to identify contact.
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// The channel execution ID, e.g. 123
        /// </summary>
        int? ChannelExecutionId { get; set; }

        /// <summary>
        /// Channel ID that was passed in onto the service.
        /// </summary>
        string ChannelId { get; set; }

        /// <summary>
        /// The client ID associated with the process.
        /// </summary>
        string ClientId { get; set; }
    }
}
