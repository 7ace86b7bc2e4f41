namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Layout of exported data.
    /// </summary>
    public enum OutputFormat
    {
        Delimited,
        FixedWidth,
        JSON
    }
}
