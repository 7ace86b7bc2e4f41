namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Sort options for lists of messages.
    /// </summary>
    public enum MessageListSortOrder
    {
        /// <summary>
        /// Sort based upon activation /modification date.
        /// </summary>
        EnabledOrModifedDate,
        /// <summary>
        /// Sort alpha.
        /// </summary>
        Name
    }
}
