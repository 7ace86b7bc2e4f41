/*
 * Provides extension methods that classify an exception as a Facebook rate-limit error or as a
 * transient error. Both methods first parse the exception message with
 * FacebookHelper.GetFacebookError and check the error code against a fixed set. When no code
 * matches, they fall back to case-insensitive searches of the raw message text.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;

    public static class FacebookExceptionHelper
    {
        #region Constants

        /// <summary>
        /// Codes counted as transient even when the parsed error's is_transient flag is false.
        /// </summary>
        private static readonly HashSet<Int32> TransientFacebookErrorCodes = new HashSet<Int32>
                                                                                 {
                                                                                     2,
                                                                                     2650
                                                                                 };

        /// <summary>
        /// Codes that IsRateLimitError treats as rate limiting; any other code relies on the
        /// message text check.
        /// </summary>
        private static readonly HashSet<Int32> RateLimitFacebookErrorCodes = new HashSet<Int32>
                                                                                 {
                                                                                     4,
                                                                                     17,
                                                                                     32,
                                                                                     613
                                                                                 };

        #endregion Constants

        /// <summary>
        /// Example: a message that parses to code 613 returns true. A message with no matching code
        /// returns true only if it contains 'request limit reached' in any letter case.
        /// </summary>
        public static Boolean IsRateLimitError(this Exception error)
        {
            // Let's determine if the facebook error object is a rate limit error
            var facebookError = FacebookHelper.GetFacebookError(error.Message);
            if (facebookError != null)
            {
                if (RateLimitFacebookErrorCodes.Contains(facebookError.Code))
                {
                    return true;
                }
            }
            return error.Message.IndexOf("request limit reached", StringComparison.InvariantCultureIgnoreCase) > -1;
        }

        /// <summary>
        /// Checks in order: the exception's own socket error, then the parsed Facebook error, then
        /// the message text. Only the exception passed in is tested for SocketException; inner
        /// exceptions are not examined.
        /// </summary>
        public static Boolean IsTransientError(this Exception error)
        {
            if (error is SocketException asSocketError)
            {
                if (asSocketError.ErrorCode == 10054 /* An existing connection was forcibly closed by the remote host */ ||
                    asSocketError.SocketErrorCode == SocketError.ConnectionReset ||
                    asSocketError.SocketErrorCode == SocketError.ConnectionRefused)
                {
                    return true;
                }
            }

            // Let's determine if the facebook error object is transient
            var facebookError = FacebookHelper.GetFacebookError(error.Message);
            if (facebookError != null)
            {
                if (facebookError.IsErrorTransient || TransientFacebookErrorCodes.Contains(facebookError.Code))
                {
                    return true;
                }
            }

            // This was suggested on http://facebooksdk.net/docs/troubleshooting/
            var msg = error.Message;
            // The text checks also catch an is_transient flag written into the message when no
            // parsed error was obtained or matched.
            return msg.IndexOf("timed out", StringComparison.InvariantCultureIgnoreCase) > -1 ||
                   msg.IndexOf("\"is_transient\":true", StringComparison.InvariantCultureIgnoreCase) > -1 ||
                   msg.IndexOf("Unable to write data to the transport connection: An existing connection was forcibly closed by the remote host.", StringComparison.InvariantCultureIgnoreCase) > -1 ||
                   msg.IndexOf("An existing connection was forcibly closed by the remote host", StringComparison.InvariantCultureIgnoreCase) > -1;
        }
    }
}
