namespace PelneRex.Resonance.ChannelPlugins.Acoustic.Transport
{
    /// <summary>
    /// Values are the service's own numeric codes, so they must not be renumbered.
    /// </summary>
    public enum AcousticError
    {
        /// <summary>
        /// The session ID specified has expired or is invalid.
        /// </summary>
        InvalidOrExpiredSession = 145,

        /// <summary>
        /// The XML file specified contains a syntax error and could not be read.
        /// </summary>
        InvalidXMLRequest = 51
    }
}
