namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Where extracted files go; UseDefault is zero, so an unset value falls back to the default
    /// location.
    /// </summary>
    public enum eExtractLocation
    {
        UseDefault = 0,
        NetworkPath = 1,
        /// <summary>
        /// The two members below this one are the locations whose exported files are not processed
        /// further here.
        /// </summary>
        FTPServer = 2,

        /// <summary>
        /// We don't process files exported in this configuration, an external system picks them up and does something with them.
        /// </summary>
        ExternalContentProvider = 3,

        /// <summary>
        /// We don't process files exported in this configuration, we insert them into a database table and an external process reads is.
        /// </summary>
        DatabaseTable = 4,

        /// <summary>
        /// The extract is sent to a mailbox; no path is built for it.
        /// </summary>
        Mailbox = 5,
    }
}
