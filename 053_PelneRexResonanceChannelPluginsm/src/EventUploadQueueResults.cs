/*
 * Holds one event upload batch's number, record count and log message.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    public class EventUploadQueueResults
    {
        public int Batch { get; set; }

        public int RecordCount { get; set; }

        public string LogMessage { get; set; }
    }
}
