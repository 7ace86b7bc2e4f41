namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// Layout of exported data.
    /// </summary>
    public enum OutputFormat
    {
        Delimited,
        FixedWidth,
        JSON,

        /// <summary>
        /// Delimited text whose header is written only once every column is known, so a file
        /// appended to it carries no header of its own.
        /// </summary>
        CSVWaitingForAllColumns,

        /// <summary>
        /// A mail-merged PDF document (outbound delivery).
        /// </summary>
        PDF,

        // Other names the callers use for the same layouts.
        Standard = Delimited,
        Delimiter = Delimited,
        CSV = Delimited,
        CommaSeparatedFormat = Delimited,
        JSONFormat = JSON
    }
}
