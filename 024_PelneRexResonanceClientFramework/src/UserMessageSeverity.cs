namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// How serious a message shown to the user is (status bar, top message popup).
    /// </summary>
    public enum UserMessageSeverity
    {
        Information,
        Warning,
        Error,
        Critical
    }
}
