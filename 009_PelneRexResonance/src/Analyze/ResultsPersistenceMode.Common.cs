namespace PelneRex.Resonance.Analyze
{
    /// <summary>
    /// Controls whether analysis results come from a persisted copy instead of a fresh run.
    /// </summary>
    public enum ResultsPersistenceMode
    {
        Off,
        UseIfAvailable,
        OnlyUsePersisted
    }
}
