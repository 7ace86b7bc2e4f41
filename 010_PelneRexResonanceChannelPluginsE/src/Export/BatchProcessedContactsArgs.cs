namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    /// <summary>
    /// Batch processed contact arguments
    /// </summary>
    internal class BatchProcessedContactsArgs
    {
        /// <summary>
        /// Contains accepted valid contact details
        /// </summary>
        public Contacts? CachedContacts { get; set; }

        /// <summary>
        /// set if we have an error
        /// </summary>
        public Exception? Error { get; set; }

        /// <summary>
        /// true if no more records to process/batch is complete
        /// </summary>
        public bool IsCompleted { get; set; }
    }
}
