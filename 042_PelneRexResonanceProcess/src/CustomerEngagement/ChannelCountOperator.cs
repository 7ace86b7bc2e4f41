namespace PelneRex.Resonance.Process.CustomerEngagement;

/// <summary>
/// Comparison used when testing a channel count.
/// </summary>
public enum ChannelCountOperator
{
    MoreThan,
    LessThan,
    EqualTo
}
