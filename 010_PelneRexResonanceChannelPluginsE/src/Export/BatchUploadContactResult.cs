namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    /// <summary>
    /// Batch upload contact result
    /// </summary>
    internal class BatchUploadContactResult
    {
        /// <summary>
        /// Total errors
        /// </summary>
        public int TotalErrors { get; set; }

        /// <summary>
        /// Last error message
        /// </summary>
        public string? LastErrorMessage { get; set; }

    }
}
