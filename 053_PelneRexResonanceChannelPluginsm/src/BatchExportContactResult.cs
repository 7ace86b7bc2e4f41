namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Represents the result of a batch contact export operation, including the total number of rows processed and the
    /// number of invalid rows encountered.
    /// </summary>
    /// <remarks>Use this type to inspect the outcome of a batch export contact operation, such as to check
    /// for invalid entries or to retrieve summary statistics about the export. Both properties default to zero if no
    /// export has been performed.</remarks>
    public class BatchExportContactResult
    {
        /// <summary>
        /// Gets or sets the number of rows within the export that failed validation.
        /// </summary>
        public int InvalidRowCount { get; set; }

        /// <summary>
        /// Gets or sets the total number of rows included in the batch exported contact data.
        /// </summary>
        public int TotalRowCount { get; set; }
    }
}
