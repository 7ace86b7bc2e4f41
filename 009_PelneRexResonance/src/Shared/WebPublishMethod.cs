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
        Cache
    }
}
