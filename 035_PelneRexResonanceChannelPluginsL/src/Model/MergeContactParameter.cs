namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// MergeContactParameter
/// </summary>
public class MergeContactParameter
{
    /// <summary>
    /// Records
    /// </summary>
    public MailMergeWriteArgs[]? Records { get; set; }

    /// <summary>
    /// Templates
    /// </summary>
    public PersonalizeContentTemplate[]? Templates { get; set; }

    /// <summary>
    /// Options
    /// </summary>
    public MailMergeParameters? Options { get; set; }
}
