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
        Other,
        Semicolon,

        /// <summary>
        /// A delimiter that is not known (for example one read from a file that could not be
        /// analysed); written as a comma.
        /// </summary>
        Unknown,
        /// <summary>Left to the export: written as a comma.</summary>
        Auto
    }
}
