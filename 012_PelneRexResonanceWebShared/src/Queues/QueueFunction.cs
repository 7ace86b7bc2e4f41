namespace PelneRex.Resonance.Web.Shared.Queues
{
    /// <summary>
    /// Explicit values keep numbering stable if members are reordered or stored as integers.
    /// </summary>
    public enum QueueFunction
    {
        Read = 0,

        Send = 1,

        QueueListenerRead = 2,
        /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
        WebRead_Cache
    }
}
