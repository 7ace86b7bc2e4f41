namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Sort direction options.
    /// </summary>
    public enum MessageListSortDirection
    {
        /// <summary>
        /// Ascending order.
        /// </summary>
        Ascending,
        /// <summary>
        /// Descending order.
        /// </summary>
        Descending
    }
}
