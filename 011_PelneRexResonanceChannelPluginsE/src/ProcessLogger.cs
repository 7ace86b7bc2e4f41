namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>The process's log level, which the host sets from its settings.</summary>
    public static class ProcessLogger
    {
        public static ProcessLoggerLevel ProcessLoggerLevel { get; set; } = ProcessLoggerLevel.Normal;
    }
}
