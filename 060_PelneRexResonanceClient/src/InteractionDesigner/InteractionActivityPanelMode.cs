namespace PelneRex.Resonance.Client.InteractionDesigner;

/// <summary>
/// Modes of the interaction activity panel, from trigger panel to engagement activity panel.
/// </summary>
public enum InteractionActivityPanelMode
{
    TriggerPanel,
    AutoRetryOnError,
    ActivityPanel,
    TempBuilderPanel,
    EngagementActivityPanel
}
