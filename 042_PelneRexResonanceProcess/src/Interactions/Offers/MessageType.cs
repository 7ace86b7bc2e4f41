using System.ComponentModel;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Whether an email is sent as marketing or operational, or takes the channel's default.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Marketing Email
        /// </summary>
        Marketing,

        /// <summary>
        /// Operational Email
        /// </summary>
        Operational,

        /// <summary>
        /// Use the message type defined by the channel
        /// </summary>
        [Description("Use channel default")]
        UseChannelDefault,
        // The name the Eloqua channel (010) gives operational e-mail.
        Transactional = Operational
    }
}
