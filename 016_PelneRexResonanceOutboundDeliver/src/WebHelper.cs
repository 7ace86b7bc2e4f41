/*
 * WebHelper wraps a RetryableHttpClient created once per channel and uses it to probe a callback
 * service. TestCallbackService sends a GET to the service URL with /api/Test appended and blocks
 * until the response arrives. It fails when the body does not start with OK, ignoring case, or
 * when any exception occurs. In that case errorMessage receives labelled text from
 * GetFriendlyErrorMessage.
 */
using PelneRex.Plugins.Extensions;
using PelneRex.Shared;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Resonance.OutboundDelivery
{
    public class WebHelper
    {
        /// <summary>
        /// This is the retry limit handed to RetryableHttpClient.Create.
        /// </summary>
        private const int ApiRateLimitMaxRetry = 10;

        protected RetryableHttpClient ClientProvider { get; }

        public WebHelper(ChannelOutboundDelivery channel)
        {
            this.ClientProvider = RetryableHttpClient.Create(
                false,
                WebHelper.ApiRateLimitMaxRetry,
                channel.Name, TimeSpan.FromHours(3));
        }

        public bool TestCallbackService(ChannelOutboundDelivery channel, out string errorMessage)
        {
            errorMessage = null;
            var success = true;

            try
            {
                // Trailing slashes are trimmed, so a URL with or without a final / ends in a
                // single /api/Test.
                var resultTask = GetDataAsync($"{channel.WebServiceURL.TrimEnd('/')}/api/Test");
                // Wait blocks the calling thread and surfaces failures as an AggregateException.
                // The friendly message then shows that wrapper's text plus its first inner
                // exception.
                resultTask.Wait();
                Stream result = resultTask.Result;
                // A null stream also counts as success.
                if (result != null)
                {
                    var response = new StreamReader(result).ReadToEnd();
                    if (!response.StartsWith("OK", StringComparison.InvariantCultureIgnoreCase))
                    {
                        success = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                errorMessage = WebHelper.GetFriendlyErrorMessage(ex, Plugins.Globalization.Shared.CallbackServiceConnection);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// For example, label Conn, message A and inner message B give "Conn: A, B". Only one level
        /// of inner exception is shown.
        /// </summary>
        public static string GetFriendlyErrorMessage(Exception ex, string label)
        {
            var sb = new StringBuilder(128);
            if (!string.IsNullOrEmpty(label))
            {
                sb.Append(label + ": ");
            }

            if (ex.InnerException != null)
            {
                sb.AppendFormat("{0}, {1}", ex.Message, ex.InnerException.Message);
            }
            else
            {
                sb.Append(ex.Message);
            }

            return sb.ToString();
        }

        private async Task<Stream> GetDataAsync(string url)
        {
            try
            {
                // The using block disposes the request only after the awaited response has
                // returned.
                using (var httpRequest = CreateHttpRequestMessage(HttpMethod.Get, url))
                {
                    return await ClientProvider.ProcessRequestAsync(httpRequest);
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        private static HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, string path)
        {
            return new HttpRequestMessage(method, path);
        }
    }
}
