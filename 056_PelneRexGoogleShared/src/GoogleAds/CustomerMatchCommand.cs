namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// Chooses whether an upload creates a list, adds members, or removes them.
    /// </summary>
    public enum CustomerMatchCommand
    {
        /// <summary>
        /// Starting a new audience list.
        /// </summary>
        New,
        /// <summary>
        /// Appending data to existing audience list.
        /// </summary>
        Append,

        /// <summary>
        /// Deleting from existing audience list.
        /// </summary>
        Delete,
    }
}
