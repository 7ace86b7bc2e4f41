/*
 * Carries the fields of one callback event as a plain settable data object for
 * IChannelCallbackServiceData, with no logic of its own.
 */
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class MPulseCallbackServiceEventData : IChannelCallbackServiceData
    {
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// Starts out null until assigned, since null! only silences the nullable warning.
        /// </summary>
        public string Event { get; set; } = null!;
        public string Email { get; set; } = null!;
        public int? ChannelExecutionId { get; set; }
        public string ChannelId { get; set; } = null!;
        public string? ClientId { get; set; }
    }
}
