namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    /// <summary>
    /// Batch export contact result
    /// </summary>
    internal class BatchExportContactResult
    {
        /// <summary>
        /// Invalid records
        /// </summary>
        public int InvalidRowCount { get; set; }

        /// <summary>
        /// Total scanned records
        /// </summary>
        public int TotalRowCount { get; set; }

    }
}
