namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// The direction of a message list.
    /// </summary>
    public enum MessageListType
    {
        /// <summary>
        /// Each list has one direction; compare MessageListTypeFilter, which can also cover both.
        /// </summary>
        Inbound,
        /// <summary>
        /// Outbound lists are the ones used by campaign sends.
        /// </summary>
        Outbound
    }
}
