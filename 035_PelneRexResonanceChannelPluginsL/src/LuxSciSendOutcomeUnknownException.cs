using PelneRex.Plugins.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    /// <summary>
    /// Separate type so callers can catch this case apart from other LuxSciPelneRexException
    /// errors.
    /// </summary>
    public class LuxSciSendOutcomeUnknownException : LuxSciPelneRexException
    {
        /// <summary>
        /// Passes the message and the inner exception to the base unchanged.
        /// </summary>
        public LuxSciSendOutcomeUnknownException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
