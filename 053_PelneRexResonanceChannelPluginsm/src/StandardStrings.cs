namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Fixed names of the channel's own fulfilment states and metrics. They are stored as state
    /// names and database field names, so they are not localized.
    /// </summary>
    internal static class StandardStrings
    {
        public const string Sent = "Sent";

        public const string Unsubscribed = "Unsubscribed";
    }
}
