namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>How much the process logs: Verbose adds the step timings.</summary>
    public enum ProcessLoggerLevel
    {
        Normal,
        Verbose
    }
}
