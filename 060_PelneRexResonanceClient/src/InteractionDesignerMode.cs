namespace PelneRex.Resonance.Client;

/// <summary>
/// Whether the interaction designer works on an interaction or a workflow instance.
/// </summary>
public enum InteractionDesignerMode
{
    Interaction,
    WorkflowInstance
}
