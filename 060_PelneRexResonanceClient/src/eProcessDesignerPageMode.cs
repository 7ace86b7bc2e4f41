namespace PelneRex.Resonance.Client;

/// <summary>
/// The dataflow designer's modes under their older name: editing a process is designing an audience.
/// </summary>
public static class eProcessDesignerPageMode
{
    public const DataflowDesignerMode EditingProcess = DataflowDesignerMode.Audience;
}
