namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>The plugin's switches that the host sets from its settings.</summary>
    public static class Configuration
    {
        /// <summary>Writes the time of the send's long steps (the data extension import) to the debug output.</summary>
        public static bool ShowPerformanceStats { get; set; }
    }
}
