/*
 * Exception wrapping an inner failure, with settable client, queue type, error count and error
 * duration details for the code that raises it.
 */
namespace PelneRex.Resonance.Process.QueueProcessing;

public class QueueProcessingException : Exception
{
    public QueueProcessingException(string message, Exception innerException) : base(message, innerException)
    {
    }

    public Guid ClientID { get; set; }

    public string ClientName { get; set; }

    public string QueueType { get; set; }

    public int ErrorCount { get; set; }

    public TimeSpan ErrorLogDuration { get; set; }
}
