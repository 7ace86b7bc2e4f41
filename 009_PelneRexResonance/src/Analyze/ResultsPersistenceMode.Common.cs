namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// Controls whether analysis results come from a persisted copy instead of a fresh run.
    /// </summary>
    public enum ResultsPersistenceMode
    {
        Off,
        UseIfAvailable,
        OnlyUsePersisted,
        /// <summary>The chart widget's words: its results are not kept (Off), or kept and used when there (UseIfAvailable).</summary>
        NotPersisted = Off,
        Persisted = UseIfAvailable
    }
}
