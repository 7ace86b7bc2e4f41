namespace PelneRex.Resonance.Process.ClientJobs;

/// <summary>
/// Label used to join criteria; Blank is the default zero value.
/// </summary>
public enum AndOrLabel
{
    Blank = 0,
    /// <summary>
    /// And
    /// </summary>
    And = 1,
    /// <summary>
    /// Or
    /// </summary>
    Or = 2
}
