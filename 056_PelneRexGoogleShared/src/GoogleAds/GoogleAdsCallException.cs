using System;

namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// A failure in Google Ads reported about one of this client's own calls, carrying what Google said about the failure
    /// as structured data rather than only in its message text.
    /// </summary>
    public sealed class GoogleAdsCallException : Exception
    {
        /// <summary>
        /// A null request ID is stored as empty so Describe can test it with IsNullOrWhiteSpace.
        /// </summary>
        public GoogleAdsCallException(string message, string? requestId, TimeSpan? retryDelay, Exception innerException)
            : base(message, innerException)
        {
            RequestId = requestId ?? string.Empty;
            RetryDelay = retryDelay;
        }

        public string RequestId { get; }

        /// <summary>
        /// How long Google Ads asked to be waited before the next attempt, when the failure stated one.
        /// </summary>
        public TimeSpan? RetryDelay { get; }

        /// <summary>
        /// The wait Google Ads asked for after any failure in the chain, or null when none did.
        /// </summary>
        public static TimeSpan? RetryDelayOf(Exception? exception)
        {
            return Find(exception)?.RetryDelay;
        }

        /// <summary>
        /// Whether any failure in the chain was reported by Google Ads.
        /// </summary>
        public static bool IsGoogleRejection(Exception? exception)
        {
            return Find(exception) != null;
        }

        /// <summary>
        /// The failure's message, with the Google request ID when one is known.
        /// </summary>
        public static string Describe(Exception? exception)
        {
            if (exception == null)
            {
                return string.Empty;
            }

            var callException = Find(exception);
            if (callException != null && !string.IsNullOrWhiteSpace(callException.RequestId))
            {
                return $"{exception.Message} (Google request ID {callException.RequestId})";
            }

            return exception.Message;
        }

        /// <summary>
        /// Only the InnerException chain is walked, outermost first. The first match wins, so an
        /// outer Google failure hides any deeper one.
        /// </summary>
        private static GoogleAdsCallException? Find(Exception? exception)
        {
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (current is GoogleAdsCallException callException)
                {
                    return callException;
                }
            }

            return null;
        }
    }
}
