namespace PelneRex.Shared.FileIO
{
    /// <summary>
    /// Cancelled and Failed differ only in whether streaming had already started when the error was
    /// raised.
    /// </summary>
    public enum StreamStatus
    {
        /// <summary>
        /// Associated stream is currently idle, ready to either begin streaming or Close.
        /// </summary>
        ReadyToStream,
        /// <summary>
        /// Associated stream is currently streaming asynchronously.
        /// </summary>
        Streaming,
        /// <summary>
        /// Associated stream has completed streaming.
        /// </summary>
        Completed,
        /// <summary>
        /// StreamException was called prior to the associated stream beginning streaming. Check StreamStatus.Error for
        /// additional information.
        /// </summary>
        Cancelled,
        /// <summary>
        /// Associated stream is currently cancelling streaming.
        /// </summary>
        Cancelling,
        /// <summary>
        /// StreamException was called after associated stream had started to stream. Check StreamStatus.Error for 
        /// additional information.
        /// </summary>
        Failed,
        /// <summary>
        /// Associated stream stopped because it waited too long.
        /// </summary>
        Timeout,
    }

}
