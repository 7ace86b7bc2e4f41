namespace PelneRex.Resonance.Process.QueueProcessing
{
    /// <summary>
    /// Thread-safe object for status tracking
    /// </summary>
    public class QueueServiceStatus
    {
        public ServiceStatus Status { get; set; }
    }
}
