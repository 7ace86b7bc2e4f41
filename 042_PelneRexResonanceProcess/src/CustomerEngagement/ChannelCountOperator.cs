namespace PelneRex.Resonance.Process.CustomerEngagement;

/// <summary>
/// Comparison used when testing a channel count.
/// </summary>
public enum ChannelCountOperator
{
    MoreThan,
    LessThan,
    EqualTo,
    /// <summary>At most the count (ContactRules joins "at most 0" on the offer rule itself).</summary>
    LessThanOrEqualTo
}
