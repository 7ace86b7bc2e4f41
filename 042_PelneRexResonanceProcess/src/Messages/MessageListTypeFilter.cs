/*
 * Message direction choices: MessageListType's two values plus both together.
 */
namespace PelneRex.Resonance.Process.Messages
{
    public enum MessageListTypeFilter
    {
        /// <summary>
        /// Covers both directions at once.
        /// </summary>
        InboundAndOutbound,
        Inbound,
        Outbound
    }
}
