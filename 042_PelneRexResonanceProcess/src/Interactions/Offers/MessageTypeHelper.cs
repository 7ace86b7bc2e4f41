
/*
 * Lists the message types treated as concrete purposes: marketing and operational.
 */
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public static class MessageTypeHelper
    {
        public static MessageType[] ConcretePurposeValues { get; } = new[] { MessageType.Marketing, MessageType.Operational };
    }
}
