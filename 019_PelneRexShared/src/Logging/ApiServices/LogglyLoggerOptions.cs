/*
 * Holds the Loggly settings bound from configuration, validates them and builds the input URL.
 * IsValid rejects the first failing field and writes a trace warning for it.
 */
using System.Diagnostics;

namespace PelneRex.Shared.Logging.ApiServices
{
    public sealed class LogglyLoggerOptions : PelneRexExternalLoggerOptions
    {
        public string ApiKey { get; set; } = string.Empty;
        public string HttpsEndpoint { get; set; } = string.Empty;
        public HashSet<string> OptionalTags { get; set; } = [];

        public override bool IsValid()
        {
            if (string.IsNullOrWhiteSpace(ApiKey))
            {
                Trace.TraceWarning("The Loggly API key is empty!");
                return false;
            }

            // Only GUID-formatted keys pass; the parsed value itself is discarded.
            if (!Guid.TryParse(ApiKey, out Guid _))
            {
                Trace.TraceWarning("The Loggly API key is not valid GUID!");
                return false;
            }

            if (string.IsNullOrWhiteSpace(HttpsEndpoint) || !HttpsEndpoint.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
            {
                Trace.TraceWarning("The Loggly Https Endpoint is empty!");
                return false;
            }

            return true;
        }

        public string GetHttpClientUrl()
        {
            // With tags {"web","api"} the URL becomes "{endpoint}/inputs/{key}/tag/web,api/", with
            // tags in the set's enumeration order. An empty set gives ".../tag//".
            var commaSeparatedTag = string.Join(",", OptionalTags);

            var resultUrl = $"{HttpsEndpoint}/inputs/{ApiKey}/tag/{commaSeparatedTag}/";

            return resultUrl;
        }
    }
}
