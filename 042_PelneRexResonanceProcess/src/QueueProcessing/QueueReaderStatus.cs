namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// Various types of process queue status.
    /// </summary>
    public enum QueueReaderStatus
    {
        /// <summary>
        /// Reader not yet initialised; InitialiseAsync has not completed.
        /// </summary>
        NotInitialized,
        /// <summary>
        /// No configuration available, so the reader cannot run.
        /// </summary>
        NotConfigured,
        Running,
        Stopped,
        /// <summary>
        /// Stop has been requested but is not yet finished.
        /// </summary>
        Stopping,
        /// <summary>
        /// Suspended without being stopped.
        /// </summary>
        Paused
    }
}
