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
        WebRead_Cache
    }
}
