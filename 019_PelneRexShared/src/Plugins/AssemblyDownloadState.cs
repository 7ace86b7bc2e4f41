namespace PelneRex.Shared.Plugins
{

    /// <summary>
    /// States for plugin deployment.
    /// </summary>
    public enum AssemblyDownloadState
    {
        /// <summary>
        /// Assembly has not been deployed to the server or client
        /// </summary>
        NotDownloaded,
        /// <summary>
        /// Assembly is being downloaded
        /// </summary>
        Downloading,
        /// <summary>
        /// Assembly has been downloaded
        /// </summary>
        Downloaded,
        /// <summary>
        /// Assembly has encountered issues during download
        /// </summary>
        FailedToDownload
    }
}
