namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Zero, the default, is None, meaning no special decimal formatting.
    /// </summary>
    public enum DecimalStyle
    {
        None = 0,
        Currency = 1,
        Percentage = 2
    }
}
