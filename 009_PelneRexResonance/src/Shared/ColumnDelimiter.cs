namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Other means a delimiter character set somewhere other than this enum.
    /// </summary>
    public enum ColumnDelimiter
    {
        Tab,
        Comma,
        Space,
        Pipe,
        Other
    }
}
