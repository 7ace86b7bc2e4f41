/*
 * Holds the outcome of activating a message list: its details and status.
 */
namespace PelneRex.Resonance.Process.Messages
{
    public class MessageListActivationResult
    {
        public MessageListActivationDetails? Details { get; set; }
        public MessageActivationStatus Status { get; set; }
    }
}
