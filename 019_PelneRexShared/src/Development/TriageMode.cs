namespace PelneRex.Shared.Development
{
    /// <summary>
    /// IsActive is a compile-time const, so code that depends on it is fixed when it is built.
    /// </summary>
    public static class TriageMode
    {
        /// <summary>
        /// Used to track that a debug session is being tracked
        /// </summary>
        public const bool IsActive = false;

    }
}
