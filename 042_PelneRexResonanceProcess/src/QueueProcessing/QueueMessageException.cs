/*
 * Exception that carries only a message, with no inner exception or extra data.
 */
namespace PelneRex.Resonance.Process.QueueProcessing;

public class QueueMessageException : Exception
{
    public QueueMessageException(string message) : base(message)
    {
    }
}
