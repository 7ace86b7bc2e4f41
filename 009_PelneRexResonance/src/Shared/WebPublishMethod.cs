namespace PelneRex.Resonance.Shared
{
    public enum WebPublishMethod
    {
        /// <summary>
        /// How content is published for web use.
        /// </summary>
        FTP,
        NetworkCopy,
        ExternalContentProvider,
        Cache,

        /// <summary>
        /// Written as a file to a local or shared folder path (paths joined with '\').
        /// </summary>
        File,

        /// <summary>
        /// How an item was published when it was recorded: not published, published by an
        /// execution, generated on request, published through the API, or not tracked.
        /// </summary>
        None,
        Execution,
        Generated,
        Programmatic,
        Untracked,

        // Other names the callers use for the same methods.
        SFTP = FTP
    }
}
