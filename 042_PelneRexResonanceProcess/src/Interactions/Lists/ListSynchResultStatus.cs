namespace PelneRex.Resonance.Process.Interactions.Lists
{
    /// <summary>
    /// Our best guess of the overall status of database statistics.
    /// </summary>
    public enum ListSynchResultStatus
    {
        /// <summary>
        /// Zero, the default, is HasNoResults.
        /// </summary>
        HasNoResults = 0,
        HasRecentFailures = 1,
        HasNoRecentFailures = 2,
        IsNoLongerActive = 3
    }
}
