/*
 * Sends requests to the onboarding API on behalf of one channel and turns the JSON replies into
 * result objects. Each call builds a request from the channel's base URL and its decrypted key. It
 * sends the request through one lazily created retrying client, blocks until the reply arrives,
 * then deserializes the body. Account listing reads the results page by page. Segment lookups
 * answer completion checks and id lookups, and batch-create links a segment to an account. A 409
 * conflict on batch-create comes back through out parameters. Other retrying-client failures
 * become LiveRampPelneRexException carrying the server's error details. The listing and lookup
 * methods log before rethrowing.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    /// <summary>
    /// Thin client for the onboarding API. Calls block on async requests, and client failures are
    /// rethrown as LiveRampPelneRexException with the server's details.
    /// </summary>
    public class LiveRampApiProvider
    {
        #region constant

        /// <summary>
        /// Static, so this one lock is shared by every provider instance, even though each instance
        /// keeps its own client field.
        /// </summary>
        private static readonly object Locker = new object();
        public const string ContentTypeJson = "application/json";
        /// <summary>
        /// https://tapi.pazoom.com/docs/onboarding-api/destination_accounts.html#get-destination-accounts
        /// </summary>
        private const string EndPointDestinationAccount = "v1/distribution/accounts";
        /// <summary>
        /// https://tapi.pazoom.com/docs/onboarding-api/segment_lookup.html#get-segment-lookup
        /// </summary>
        private const string EndPointSegmentLookup = "/v1/data_management/segments/segment_lookup";
        /// <summary>
        /// https://tapi.pazoom.com/docs/onboarding-api/segments.html#post-distribution-accounts-account-id-segments-batch-create
        /// </summary>
        private const string EndPointAddSegment = "/v1/distribution/accounts/{0}/segments/batch_create";

        #endregion

        #region fields

        /// <summary>
        /// Stays null until ClientInstance first runs, then the same client serves every later
        /// request of this instance.
        /// </summary>
        private RetryableHttpClient? _retryableHttpClient = null;

        #endregion

        #region Http client

        protected RetryableHttpClient ClientInstance
        {
            get
            {
                // The lock makes the null check and the assignment one step, so concurrent first
                // calls on an instance create only one client.
                lock (Locker)
                {
                    if (_retryableHttpClient != null)
                    {
                        return _retryableHttpClient;
                    }

                    // Casting through object to the concrete channel base class gives access to
                    // the trace flag, retry count and name, which IChannelLiveRamp does not
                    // expose; a channel of any other type fails this cast with
                    // InvalidCastException.
                    var channel = (Process.Interactions.Channels.ChannelBase)(object)Channel;
                    _retryableHttpClient = RetryableHttpClient.Create(
                            channel.TraceEnabled,
                            (int)channel.ApiCallMaxRetry,
                            channel.Name);
                    return _retryableHttpClient;
                }
            }
        }
        #endregion
        public LiveRampApiProvider(IChannelLiveRamp channel)
        {
            Channel = channel;
        }

        protected IChannelLiveRamp Channel { get; }

        /// <summary>
        /// Requests pages 1, 2, 3 and so on, 100 accounts each, and stops after the first page
        /// holding fewer than 100. Example: 250 accounts give pages of 100, 100 and 50, so three
        /// requests; exactly 200 accounts need a third, empty page to end the loop.
        /// </summary>
        public List<DestinationAccount> GetDestinationAccounts()
        {
            try
            {
                var result = new List<DestinationAccount>();
                var currentPageNumber = 1;
                var mayBeDataExist = true;
                while (mayBeDataExist)
                {
                    var page = FetchDestinationAccounts(currentPageNumber, 100);
                    result.AddRange(page.DestinationAccounts);
                    currentPageNumber++;
                    if (page.DestinationAccounts.Count < 100)
                    {
                        mayBeDataExist = false;
                    }
                }

                return result;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Looks up segments whose RPIEXECUTIONID field has this execution id as its value. The
        /// upload counts as complete only when the total is exactly 1, so both zero and several
        /// matches return false.
        /// </summary>
        public bool IsUploadComplete(string nortaliaExecutionId)
        {
            try
            {
                var response = FetchSegmentLookup("RPIEXECUTIONID", nortaliaExecutionId);
                return response.Total == 1;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Looks up the named field with value "1" and returns the id of the first segment. An
        /// empty result makes First throw InvalidOperationException, which is logged and rethrown
        /// like any other failure.
        /// </summary>
        public int GetSegmentId(string segmentName)
        {
            try
            {
                var response = FetchSegmentLookup(segmentName, "1");
                return response.Segments.First().SegmentId;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        private DestinationAccountsResult FetchDestinationAccounts(int page, int perPage)
        {
            try
            {
                // A collection parsed from an empty string is writable and renders as an encoded
                // query, e.g. page=2&count=100.
                NameValueCollection col = HttpUtility.ParseQueryString(string.Empty);
                col.Add("page", page.ToString());
                col.Add("count", perPage.ToString());
                using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointDestinationAccount, col.ToString());

                // Blocks on the async send. Only RetryableHttpClientPelneRexException is converted
                // below; any other exception leaves this method unchanged.
                using var response = ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();

                return Deserialize<DestinationAccountsResult>(response);
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                throw HandleLiveRampException(ex);
            }
        }

        private SegmentLookupResult FetchSegmentLookup(string segmentName, string segmentValue)
        {
            try
            {
                NameValueCollection col = HttpUtility.ParseQueryString(string.Empty);
                col.Add("field_name", segmentName);
                col.Add("value_name", segmentValue);
                using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointSegmentLookup, col.ToString());
                using var response = ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
                return Deserialize<SegmentLookupResult>(response);
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                throw HandleLiveRampException(ex);
            }
        }

        /// <summary>
        /// Posts a batch-create with a single segment id for the account. On success it returns the
        /// parsed body, with error null and isConflict false. On HTTP 409 it returns null, sets
        /// isConflict and reads the server's errors into error. Any other retrying-client failure
        /// throws LiveRampPelneRexException.
        /// </summary>
        public SegmentLookupResult? AddSegmentToDestinationAccount(int accountId, int segmentId, out ErrorResult? error, out bool isConflict)
        {
            try
            {
                error = null;
                isConflict = false;

                // POST https://tapi.pazoom.com/v1/distribution/accounts/{account_id}/segments/batch_create
                string endpoint = string.Format(EndPointAddSegment, accountId);
                using (var request = CreateHttpRequestMessage(HttpMethod.Post, endpoint))
                {
                    // The anonymous object serializes as {"segments":[{"id":segmentId}]}.
                    var content = new
                    {
                        segments = new[]
                        {
                            new
                            {
                                id = segmentId
                            }
                        }
                    };
                    var stringContent = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8);
                    // The StringContent constructor alone would label the body text/plain with a
                    // charset; this replaces that with a plain application/json type.
                    stringContent.Headers.ContentType = new MediaTypeHeaderValue(ContentTypeJson);

                    request.Content = stringContent;

                    using var response = ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();

                    return Deserialize<SegmentLookupResult>(response);
                }
            }
            catch (RetryableHttpClientPelneRexException ex)
            {
                if (ex.StatusCode != System.Net.HttpStatusCode.Conflict)
                {
                    throw HandleLiveRampException(ex);
                }

                // A conflict is treated as an expected outcome, so the body goes back to the
                // caller instead of being thrown.
                error = Deserialize<ErrorResult>(ex.Content);
                isConflict = true;
                return null;
            }
        }

        /// <summary>
        /// Accepts the channel's base URL only when it is non-empty and parses as an absolute URI.
        /// Otherwise it throws a user exception naming the value, or an empty string when the URL
        /// is null. This runs for every request, so a bad setting fails each call.
        /// </summary>
        private Uri GetLiveRampUri()
        {
            try
            {
                if (!string.IsNullOrEmpty(Channel?.ApiBaseUrl) &&
                Uri.TryCreate(Channel.ApiBaseUrl, UriKind.Absolute, out var uri))
                {
                    return uri;
                }
                throw LiveRampUserException.TheAPIBaseURL0IsInvalid(Channel?.ApiBaseUrl ?? string.Empty);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }

        }

        private string HandleError(string resultContent, string defaultErrorMessage, out bool hasError)
        {
            hasError = false;
            string errorMessage = defaultErrorMessage;
            try
            {
                var errorResult = JsonConvert.DeserializeObject<ErrorResult>(resultContent);
                StringBuilder errorMessageBuilder = new StringBuilder(128);

                foreach (var error in errorResult.Errors)
                {
                    if (!string.IsNullOrEmpty(error?.Detail))
                    {
                        errorMessageBuilder.AppendLine(error.Detail);
                    }
                    hasError = true;
                }
                errorMessage = $"{errorMessageBuilder.ToString().TrimEnd('.').Replace(Environment.NewLine, string.Empty)}" +
                    $"{Environment.NewLine}Reason: '{defaultErrorMessage}'";
            }
            catch (Exception e)
            {
                Trace.TraceError(typeof(LiveRampApiProvider).FullName + Environment.NewLine + e);
            }
            return errorMessage;
        }

        /// <summary>
        /// Copies the source from its current position to the end into memory, rewinds the copy and
        /// parses the text. Disposing the source stays with the caller, and a JSON body of null
        /// gives back null.
        /// </summary>
        private static T Deserialize<T>(Stream sourceStream) where T : class
        {
            using (var stream = new MemoryStream())
            {
                sourceStream.CopyTo(stream);
                if (stream.CanSeek) { stream.Position = 0; }
                return JsonConvert.DeserializeObject<T>(new StreamReader(stream).ReadToEnd());
            }
        }

        /// <summary>
        /// Joins the base path and the endpoint with Path.Combine. Example: base path /api/ with
        /// "v1/distribution/accounts" gives /api/v1/distribution/accounts. An endpoint that starts
        /// with "/" is rooted, so Path.Combine returns it alone and drops the base path. A blank
        /// query leaves the base URL's own query in place.
        /// </summary>
        private static Uri BuildRequestUri(Uri apiServiceUrl, string endpoint, string? queryStrings = null)
        {
            var uriBuilder = new UriBuilder(apiServiceUrl);
            uriBuilder.Path = Path.Combine(uriBuilder.Path, endpoint);
            if (!string.IsNullOrWhiteSpace(queryStrings))
            {
                uriBuilder.Query = queryStrings;
            }
            return uriBuilder.Uri;
        }

        /// <summary>
        /// Returns the exception instead of throwing it, so each call site throws it itself and
        /// control flow stays visible there.
        /// </summary>
        private static LiveRampPelneRexException HandleLiveRampException(RetryableHttpClientPelneRexException exception)
        {
            var message = HandleError(exception);
            return LiveRampPelneRexException.WithMessage(message);
        }

        /// <summary>
        /// With no body, or a body that parses to null, the message is the exception's invariant
        /// message. When there are errors, it is the DetailsWithColon line, then each non-empty
        /// detail quoted on an indented line, then the invariant message. A failure while parsing
        /// is traced and falls back to the invariant message.
        /// </summary>
        private static string HandleError(RetryableHttpClientPelneRexException exception)
        {
            try
            {
                if (exception.Content == null)
                {
                    return exception.InvariantMessage;
                }
                // The using disposes the exception's content stream after it is read, so the same
                // stream cannot be read again afterwards.
                using (exception.Content)
                {
                    var errorResult = Deserialize<ErrorResult>(exception.Content);
                    if (errorResult == null)
                    {
                        return exception.InvariantMessage;
                    }
                    StringBuilder errorMessageBuilder = new StringBuilder(128);
                    if (errorResult.Errors?.Any() ?? false)
                    {
                        errorMessageBuilder.AppendLine(DetailsWithColon);
                        foreach (var error in errorResult.Errors)
                        {
                            if (!string.IsNullOrEmpty(error.Detail))
                            {
                                errorMessageBuilder.AppendFormat("  '{0}'", error.Detail).AppendLine();
                            }
                        }
                        errorMessageBuilder.AppendLine(exception.InvariantMessage);
                    }
                    return errorMessageBuilder.ToString();
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(typeof(LiveRampApiProvider).FullName + Environment.NewLine + e);
            }
            return exception.InvariantMessage;
        }

        /// <summary>
        /// Every request gets the absolute URI from GetLiveRampUri and an X-Api-Key header. The key
        /// is decrypted again for each request.
        /// </summary>
        private HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, string endpoint, string? queryStrings = null)
        {
            return new HttpRequestMessage(method, BuildRequestUri(GetLiveRampUri(), endpoint, queryStrings))
            {
                Headers = { { "X-Api-Key", Channel.ApiKey.GetDecryptedPassword() } },
            };
        }
    }
}
