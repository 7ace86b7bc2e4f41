/*
 * Wraps a remote messaging API for two jobs: adding or updating audience list members, and
 * uploading events and then tracking their processing status. Create builds a client whose Basic
 * credentials are encoded once. Every call goes through CreateHttpRequestMessage, which adds the
 * headers, then through the base class's ProcessRequestAsync, whose result is waited on
 * synchronously. An asynchronous event upload returns a status URL, which MonitorEventUploadStatus
 * polls until the processed count matches. Environment variables can replace the HTTP calls with
 * fabricated responses, mock scenarios, a forced failure or import files written to disk.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.ChannelPlugins.mPulse.Api.MockService;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Web;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api;

public class MPulseHttpClient : RetryableHttpClient
{
    /// <summary>
    /// Endpoint templates take the channel's AccountID through string.Format, so AccountID 42 gives
    /// "account/42/uploadEvent" and "accounts/42/members"; they are paths relative to
    /// ApiServiceURL.
    /// </summary>
    public const string ApplicationJsonMediaType = "application/json";
    public const string UploadEventsEndpoint = "account/{0}/uploadEvent";
    public const string UpdateOrInsertMemberEndpoint = "accounts/{0}/members";

    /// <summary>
    /// The Basic credential token, computed once in the constructor and reused on every request
    /// built by this instance.
    /// </summary>
    private readonly string _accessTokenKey;

    private readonly ChannelmPulse _channel;

    /// <summary>
    /// Public entry point, since the constructor is private; the channel's RequestTimeout is read
    /// as seconds, so 30 gives a 30-second default request timeout.
    /// </summary>
    public static MPulseHttpClient Create(ChannelmPulse channel)
    {
        return new MPulseHttpClient(channel, TimeSpan.FromSeconds(channel.RequestTimeout));
    }

    private MPulseHttpClient(ChannelmPulse channel, TimeSpan? defaultRequestTimeout = null) 
        : base(channel, defaultRequestTimeout)
    {
        // The token is "username:password" in UTF-8, then Base64; for example user "a" with
        // password "b" gives "a:b", which encodes to "YTpi".
        var clientKey = channel.Username + ':' + channel.Password.GetDecryptedPassword();
        _accessTokenKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(clientKey));
        _channel = channel;
    }

    /// <summary>
    /// Overload for requests without query parameters; it forwards null query strings to the full
    /// builder.
    /// </summary>
    private static HttpRequestMessage CreateHttpRequestMessage(
        IMPulseChannel channel,
        string accessToken,
        string endpoint,
        HttpMethod method,
        string mediaType,
        string? content = null)
    {
        return CreateHttpRequestMessage(channel, accessToken, endpoint, method, mediaType, null, content);
    }
    
    private static HttpRequestMessage CreateHttpRequestMessage(
        IMPulseChannel channel,
        string accessToken,
        string endpoint,
        HttpMethod method,
        string mediaType,
        NameValueCollection? queryStrings,
        string? content = null)
    {
        // Any failure while building, such as a malformed ApiServiceURL throwing
        // UriFormatException, is logged and rethrown unchanged.
        try
        {
            var baseUri = new UriBuilder(new Uri(channel.ApiServiceURL))
            {
                Path = endpoint
            };

            // When the endpoint is a full URL that contains the configured base URL, as the status
            // URL handed to MonitorEventUploadStatus does, it is used as is rather than as a path
            // under the base.
            if (endpoint.Contains(channel.ApiServiceURL))
            {
                baseUri = new UriBuilder(new Uri(endpoint));                
            }

            // Query parameters are only attached to GET requests; for other methods they are
            // ignored.
            if (method == HttpMethod.Get && queryStrings != null && queryStrings.Count > 0)
            {
                baseUri.Query = GetQueryStringParameters(queryStrings);
            }

            var httpRequestMessage = new HttpRequestMessage(method, baseUri.Uri)
            {
                Headers =
                {
                    Authorization = new AuthenticationHeaderValue("Basic", accessToken)
                }
            };

            // A body is only set for POST and PUT, and only when content is non-empty, so the GET
            // status polls go out without content.
            if (method == HttpMethod.Post || method == HttpMethod.Put)
            {
                if (!string.IsNullOrEmpty(content))
                {
                    httpRequestMessage.Content = new StringContent(content, Encoding.UTF8, mediaType);
                }
            }

            return httpRequestMessage;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    
    /// <summary>
    /// Joins the pairs as key=value separated by '&amp;', so {a=1, b=x} gives "a=1&amp;b=x"; a key
    /// holding several values yields the collection's comma-joined value, such as "a=1,2".
    /// </summary>
    private static string GetQueryStringParameters(NameValueCollection queryStrings)
    {
        if (queryStrings == null || queryStrings.Count == 0)
        {
            return string.Empty;
        }

        var buffer = new StringBuilder(128);
        
        foreach (var key in queryStrings.AllKeys)
        {
            if (buffer.Length > 0)
            {
                buffer.Append('&');
            }
            buffer.Append($"{key}={queryStrings[key]}");
        }

        return buffer.ToString();
    }
    
    [Localizable(false)]
    public MemberListUploadResult UpdateOrInsertMember(List<object> data, HttpMethod httpMethod, bool asyncRequest = true)
    {
        try
        {
            // When this debug variable is "1", no request is sent and a fabricated result is
            // returned further down.
            var debug = Environment.GetEnvironmentVariable("NORTALIA_MPULSE_UPSERT_CONTACT_DEBUG");
            var isDebug = string.Equals("1", debug);

            List<JObject> rows = new List<JObject>(); 
            List<string> phoneNumbers = new List<string>();
            // Each item in data must be a Dictionary<string, object>; the foreach cast throws
            // InvalidCastException for any other item type.
            foreach(Dictionary<string, object> row in data)
            {
                JObject kv = new JObject();
                // Values are stored as strings, and a null value stays null in the JSON row.
                foreach(var pairs in row){
                    // All mPulse standard attributes names are lowercased
                    kv.Add(pairs.Key.ToLower(), pairs.Value?.ToString());
                }
                rows.Add(kv);

                // Phone numbers are only collected in debug mode, for the mock import file written
                // by MockMemberListImport.
                if(isDebug && row.TryGetValue("MobilePhone".ToLower(), out object? phone))
                {
                    phoneNumbers.Add(phone?.ToString()!);
                }
            }

            // The payload has the shape {"body":{"member":[rows],"listid":AudienceListId}}, with
            // one JSON object per input row.
            var body = new JObject
            {
                ["member"] = new JArray(rows),
                ["listid"] = _channel.AudienceListId
            };

            var root = new JObject
            {
                ["body"] = body
            };

            string endpoint = string.Format(UpdateOrInsertMemberEndpoint, _channel.AccountID);
            using var httpRequest = CreateHttpRequestMessage(_channel, _accessTokenKey, endpoint, httpMethod, ApplicationJsonMediaType, root.ToString());
            httpRequest.Headers.Add("X-Ms-Source", "api");
            httpRequest.Headers.Add("X-Ms-Format", "json");
            // These headers ask the service not to fail on members that already exist and not to
            // force them to subscribe.
            httpRequest.Headers.Add("X-Ms-Ignore-Error-For-Existing-Members", "true");
            httpRequest.Headers.Add("x-Ms-Force-Subscribe-Member", "false");

            if(asyncRequest){
                httpRequest.Headers.Add("X-Ms-Async", "true");
            }

            // The debug path waits 100 ms and fabricates a result. An asynchronous call gets a
            // DEBUG_ job id and an optional mock import file; a synchronous call reports every row
            // as a success and none as failures.
            if(isDebug){
                Thread.Sleep(100);
                var emptyResult = new MemberListUploadResult{
                    Result = new MemberListUploadResponseBody()
                };
                if(asyncRequest){
                    var requestId = $"DEBUG_{Guid.NewGuid()}";
                    emptyResult.Result.AsynchronousJobInfo = new MemberListJobInfo{
                        JobID = requestId
                    };
                    MockMemberListImport(requestId, phoneNumbers);
                }else{
                    emptyResult.Result.ImportResult = new MemberListUploadStatResult{
                        Success = data.Count,
                        Failure = 0
                    };
                }
                return emptyResult;
            }else{
                // Blocks until the base class request completes, then deserializes the response
                // stream into the upload result.
                using var responseStream = ProcessRequestAsync(httpRequest).ConfigureAwait(false).GetAwaiter().GetResult();
                return MPulseHelper.Deserialize<MemberListUploadResult>(responseStream);                
            }
        }
        catch (RetryableHttpClientPelneRexException ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // On a 400 response the error body is deserialized as a normal result, so the caller
            // sees the service's per-member outcome; if that fails, the deserialization error is
            // rethrown.
            if (ex.StatusCode == HttpStatusCode.BadRequest)
            {
                try
                {
                    return MPulseHelper.Deserialize<MemberListUploadResult>(ex.Content!);
                }
                catch (Exception e)
                {
                    LoggerHelper.HandleException(e, "Business Error");
                    throw;
                }
            }

            // Any other status is converted by ReThrowError into an exception carrying the
            // response body or message.
            throw ReThrowError(ex);
        }
    }
    
    [Localizable(false)]
    public EventUploadResults EventUpload(ActionInstanceMPulse actionInstance, Dictionary<string, Dictionary<string, string>> mobilePhone, string? scheduledOn, int recordCount, int batchId, bool asyncRequest = true)
    {
        var json = MPulseHelper.GetEventUploadJson(_channel, mobilePhone, scheduledOn)?.ToString();
        return EventUpload(actionInstance, ref json, recordCount, batchId, CancellationToken.None, asyncRequest);
    }

    [Localizable(false)]
    public EventUploadResults EventUpload(ActionInstanceMPulse action, ref string json, int recordCount, int batchId, CancellationToken cancellationToken, bool asyncRequest = true)
    {
        try
        {
            // Missing or blank content is rejected before any request is built.
            if (string.IsNullOrWhiteSpace(json))
            {
                throw new mPulsePelneRexException("Event upload content is missing");
            }

            var root = JObject.Parse(json);
            // Presence of this key means an earlier attempt already uploaded and got a status URL,
            // so re-sending is avoided and only the status is polled.
            if (root.TryGetValue("EventUploadStatusUrl", out var statusUrl))
            {
                var url = statusUrl.ToString();
                return MonitorEventUploadStatus(action, url, batchId, recordCount, ref json, cancellationToken);
            }

            string endpoint = string.Format(UploadEventsEndpoint, _channel.AccountID);
            using var httpRequest = CreateHttpRequestMessage(_channel, _accessTokenKey, endpoint, HttpMethod.Post, ApplicationJsonMediaType, json);
            httpRequest.Headers.Add("X-Ms-Source", "api");
            httpRequest.Headers.Add("X-Ms-Format", "json");
            httpRequest.Headers.Add("X-Ms-API-Version", "2.0");

            if (asyncRequest)
            {
                httpRequest.Headers.Add("X-Ms-Async", "true");
            }

            // When this debug variable is "1", the upload fails after the request is built but
            // before anything is sent.
            var debug = Environment.GetEnvironmentVariable("NORTALIA_MPULSE_EVENT_UPLOAD_FAIL_DEBUG");
            var forceToFail = string.Equals("1", debug);
            if (forceToFail)
            {
                throw new mPulsePelneRexException("Event upload is force to fail for debugging purposes only");
            }

            using var responseStream = PerformEventUpload(httpRequest, asyncRequest, batchId, recordCount);
            var eventUpload = MPulseHelper.Deserialize<EventUploadResultsBody>(responseStream);
            // A synchronous response carries the result directly and is returned as is.
            if (eventUpload is { EventUploadResults.Result: not null })
            {
                return eventUpload.EventUploadResults;
            }

            // Deserialize has consumed the stream, so it is rewound and parsed again as raw JSON
            // to find an asynchronous body.result.url.
            responseStream.Position = 0;
            var body = JObject.Parse(new StreamReader(responseStream).ReadToEnd())["body"];
            if (body?.SelectToken("result") != null)
            {
                // The status URL returned by an asynchronous upload is polled until processing
                // completes, and that outcome replaces the empty upload result.
                var statusEndpoint = (string?)body["result"]?["url"];
                eventUpload!.EventUploadResults = MonitorEventUploadStatus(action, statusEndpoint!, batchId, recordCount, ref json, cancellationToken);
            }

            return eventUpload?.EventUploadResults;
        }
        catch (RetryableHttpClientPelneRexException ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw ReThrowError(ex);
        }
    }
    
    /// <summary>
    /// Polls the status URL until the processed event count equals the expected count, the
    /// confirmation window expires, or cancellation is requested.
    /// </summary>
    private EventUploadResults? MonitorEventUploadStatus(ActionInstanceMPulse actionInstance, string url, int batch, int count, ref string json, CancellationToken cancellationToken)
    {
        var requestId = string.Empty;
        var scheduleStatus = string.Empty;
        try
        {
            // Rewriting json to the status URL, batch and count lets a caller that retries with
            // the same string resume polling through EventUpload instead of uploading the events a
            // second time.
            json = new JObject
            {
                ["EventUploadStatusUrl"] = url,
                ["batch"] = batch,
                ["count"] = count
            }.ToString();

            using var httpRequest = CreateHttpRequestMessage(_channel, _accessTokenKey, url, HttpMethod.Get, ApplicationJsonMediaType);
            httpRequest.Headers.Add("X-Ms-Source", "api");
            httpRequest.Headers.Add("X-Ms-Format", "json");
            httpRequest.Headers.Add("X-Ms-API-Version", "2.0");

            // Only read by the debug mock in PerformEventUploadStatus, which advances
            // CurrentIteration on each simulated pending response.
            var mockServiceOption = new MockServiceOption
            {
                Batch = batch,
                RecordCount = count,
                CurrentIteration = 1
            };

            using var responseStream = PerformEventUploadStatus(httpRequest, ref mockServiceOption);
            responseStream.Position = 0;
            var eventUploadStatus = MPulseHelper.Deserialize<EventUploadResultsBody>(responseStream);
            var eventError = eventUploadStatus.EventUploadResults?.Error;
            var isPending = string.Equals(eventUploadStatus?.EventUploadResults?.Result?.Status, "pending", StringComparison.InvariantCultureIgnoreCase);
            // A first response that has no error and is not pending is returned at once, without
            // entering the loop.
            if (!string.IsNullOrEmpty(eventError) || isPending)
            {
                // Only the "Response not available" error, or a pending status, leads to polling;
                // any other error text is thrown.
                if (!string.IsNullOrEmpty(eventError) && !eventError.Contains("Sorry, Response not available") && !isPending)
                {
                    throw mPulsePelneRexException.WithMessage(eventError);
                }

                var uri = new Uri(url ?? string.Empty);
                // The requestId query value is used only in the activity log messages.
                requestId = HttpUtility.ParseQueryString(uri.Query)["requestId"];

                var processed = 0;
                // The confirmation window is EventUploadStatusConfirmationTimeout hours from now;
                // once it passes while still pending, the loop throws.
                var expirationDateTime = DateTime.Now.AddHours(_channel.EventUploadStatusConfirmationTimeout);
                var startTime = DateTime.Now;
                // EventUploadStatusTimeout is in minutes, so 3 gives 180000 ms between polls; null
                // or 0 falls back to 2000 ms.
                var delay = _channel.EventUploadStatusTimeout is { } timeout and not 0 ? timeout * 60 * 1000 : 2000; //default to 2 seconds if not set in the channel settings
                var dealyMessage = delay == 2000 ? "2 seconds" : $"{_channel.EventUploadStatusTimeout} minute(s)";
                do
                {
                    using var httpResponseStream = PerformEventUploadStatus(httpRequest, ref mockServiceOption);
                    httpResponseStream.Position = 0;
                    eventUploadStatus = MPulseHelper.Deserialize<EventUploadResultsBody>(httpResponseStream);
                    scheduleStatus = eventUploadStatus?.EventUploadResults?.Result?.Status;
                    // Since && binds tighter than ||, this is pending when the error says the
                    // response is not available, or when ProcessedEventInstances parses and
                    // differs from count. With count 500, "320" keeps polling, while "500" or an
                    // unparseable value ends the loop.
                    var pendingEventStatus = (eventUploadStatus.EventUploadResults?.Error?.Contains("Sorry, Response not available") ?? false)
                                             || int.TryParse(eventUploadStatus?.EventUploadResults?.Result?.ProcessedEventInstances, out processed) && processed != count;
                    // Cancellation is checked after each poll, so one request is always made
                    // before the loop stops; the flag is copied onto the result at the end.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        actionInstance.LogCurrentActivity($"Event status (request id: '{requestId}', {scheduleStatus} {(batch > 0 ? $", Batch #{batch}" : string.Empty)}): Event upload status confirmation has been cancelled");
                        break;
                    }
                    if (pendingEventStatus)
                    {
                        // The elapsed time is logged as hours:minutes:seconds before the timeout
                        // exception is thrown.
                        if (DateTime.Now > expirationDateTime)
                        {
                            var duration = DateTime.Now - startTime;
                            actionInstance.LogCurrentActivity($"Event status (request id: '{requestId}', {scheduleStatus} {(batch > 0 ? $", Batch #{batch}" : string.Empty)}): Event upload status confirmation has timeout {duration.Hours}:{duration.Minutes}:{duration.Seconds}");
                            throw new mPulsePelneRexException("Event upload status confirmation has timeout");
                        }
                        actionInstance.LogCurrentActivity($"Event status (request id: '{requestId}'{(!string.IsNullOrEmpty(scheduleStatus) ? $", {scheduleStatus}" : string.Empty)}{(batch > 0 ? $", Batch #{batch}" : string.Empty)}): Processed event count: {processed} do not match with total record processed: {count}. Will retry in {dealyMessage}...");
                        // Blocks the calling thread for the whole interval between polls.
                        Thread.Sleep(delay);
                    }
                    else
                    {
                        break;
                    }
                } while (true);
                eventUploadStatus!.EventUploadResults!.IsCancelled = cancellationToken.IsCancellationRequested;
                return eventUploadStatus?.EventUploadResults;
            }

            return eventUploadStatus?.EventUploadResults;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns the raw upload response stream. In debug mode it instead returns a fabricated
    /// synchronous result, or an asynchronous body whose result.url starts the status polling.
    /// </summary>
    private Stream PerformEventUpload(HttpRequestMessage httpRequest, bool isAsync, int batch, int recordCount)
    {
        var debug = Environment.GetEnvironmentVariable("NORTALIA_MPULSE_EVENT_UPLOAD_DEBUG");
        var isDebug = string.Equals("1", debug);
        if (isDebug)
        {
            // debugging
            if (!isAsync)
            {
                var contentInJson = JsonConvert.SerializeObject(new EventUploadResultsBody
                {
                    EventUploadResults = new EventUploadResults
                    {
                        BatchId = batch,
                        RecordCount = recordCount
                    }
                });
                return new MemoryStream(Encoding.UTF8.GetBytes(contentInJson));
            }

            var body = new JObject
            {
                ["body"] = new JObject
                {
                    ["result"] = new JObject
                    {
                        ["status"] = "success",
                        ["message"] = "Happy Days!",
                        ["url"] = $"https://mockservice/account/1485/uploadEventStatus?requestId=DEBUG-{Guid.NewGuid()}"
                    }
                }
            };
            return new MemoryStream(Encoding.UTF8.GetBytes(body.ToString()));
        }

        // Only the event upload passes RequestIdempotency.Idempotent to the base retry logic. The
        // other calls use the default.
        return ProcessRequestAsync(httpRequest, RequestIdempotency.Idempotent).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Returns the raw status response stream. In debug mode it fabricates responses from the
    /// scenario variable, giving errors or pending results for the listed batches until the
    /// iteration limit is passed.
    /// </summary>
    private Stream PerformEventUploadStatus(HttpRequestMessage httpRequest, ref MockServiceOption? mockServiceOption)
    {
        var debug = Environment.GetEnvironmentVariable("NORTALIA_MPULSE_EVENT_UPLOAD_DEBUG");
        var isDebug = string.Equals("1", debug);
        if (isDebug && mockServiceOption != null)
        {
            // debugging purpose only

            var scenario = Environment.GetEnvironmentVariable("NORTALIA_MPULSE_EVENT_UPLOAD_SCENARIO");
            MockServiceSetting? mockServiceSettings = null;
            if (!string.IsNullOrEmpty(scenario))
            {
                mockServiceSettings = ParseMockServiceSettings(scenario);
            }

            var body = new EventUploadResultsBody { EventUploadResults = new EventUploadResults { BatchId = mockServiceOption.Batch, RecordCount = mockServiceOption.RecordCount } };

            // Once CurrentIteration passes Iterations, or the batch is not listed, the body has
            // neither Error nor Result. ProcessedEventInstances then fails to parse, and the
            // polling loop ends.
            if (mockServiceSettings != null
                && mockServiceSettings.Batches.Contains(mockServiceOption.Batch)
                && mockServiceOption.CurrentIteration <= mockServiceSettings.Iterations)
            {
                switch (mockServiceSettings.Scenario)
                {
                    case MockServiceScenarioEnum.None:
                        break;
                    // This simulates the transient error text that MonitorEventUploadStatus treats
                    // as a reason to keep polling.
                    case MockServiceScenarioEnum.ResponseNotAvailable:
                        body.EventUploadResults = new EventUploadResults { Error = "Sorry, Response not available" };
                        Thread.Sleep(mockServiceSettings.Delay * 1000);
                        mockServiceOption.CurrentIteration++;

                        break;
                    // A pending result with zero processed events keeps the poll going whenever
                    // the expected count is not zero.
                    case MockServiceScenarioEnum.PendingStatus:
                        body.EventUploadResults = new EventUploadResults
                        {
                            Result = new EventUploadResult
                            {
                                Status = "pending",
                                ScheduledMessages = "0",
                                ProcessedEventInstances = "0",
                                Errors = "0",
                            }
                        };
                        Thread.Sleep(mockServiceSettings.Delay * 1000);
                        mockServiceOption.CurrentIteration++;
                        break;
                    default:
                        throw PelneRexException.NotSupportedException("mPulse mock service scenario is not supported");
                }
            }

            var contentInJson = JsonConvert.SerializeObject(body);
            return new MemoryStream(Encoding.UTF8.GetBytes(contentInJson));
        }

        return ProcessRequestAsync(httpRequest).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Parses "Scenario,iterations,delaySeconds,batch,batch...". For example
    /// "PendingStatus,3,5,1,2" gives the PendingStatus scenario, 3 iterations, a 5-second delay and
    /// batches 1 and 2.
    /// </summary>
    private static MockServiceSetting ParseMockServiceSettings(string source)
    {
        var tokens = source.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        var result = new MockServiceSetting();

        // Enum.TryParse is case-sensitive here, and an unrecognised token leaves the default
        // scenario in place.
        if (tokens.Length > 0 && Enum.TryParse(tokens[0], out MockServiceScenarioEnum scenario))
        {
            result.Scenario = scenario;
        }

        if (tokens.Length > 1 && int.TryParse(tokens[1], out int iterations))
        {
            result.Iterations = iterations;
        }

        if (tokens.Length > 2 && int.TryParse(tokens[2], out int delay))
        {
            result.Delay = delay;
        }

        // Batch numbers are only replaced when at least one token follows the delay; tokens that
        // are not numbers are skipped.
        if (tokens.Length > 3)
        {
            result.Batches = new List<int>();
            for (var i = 3; i < tokens.Length; i++)
            {
                if (int.TryParse(tokens[i], out int batch))
                {
                    result.Batches.Add(batch);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the exception rather than throwing it, so callers write "throw ReThrowError(ex)".
    /// Its message comes from the response body text if there is any, else from InvariantMessage,
    /// else from Message.
    /// </summary>
    private static PelneRexException ReThrowError(RetryableHttpClientPelneRexException ex)
    {
        // Without a response body, the original exception is returned unchanged.
        if (ex.Content == null)
        {
            return ex;
        }

        // The content is copied into memory and rewound before it is read as text; any read
        // failure falls through to the message fallbacks.
        using var ms = new MemoryStream();
        ex.Content.CopyTo(ms);
        ms.Position = 0;

        try
        {
            var content = new StreamReader(ms).ReadToEnd();
            if (!string.IsNullOrWhiteSpace(content))
            {
                return mPulsePelneRexException.WithMessage(content);
            }
        }
        catch (Exception)
        {
            // nested exception
        }
        
        if(!string.IsNullOrEmpty(ex.InvariantMessage))
        {
            return mPulsePelneRexException.WithMessage(ex.InvariantMessage);
        }

        return mPulsePelneRexException.WithMessage(ex.Message);
    }

    [Localizable(false)]
    private static void MockMemberListImport(string requestId, List<string> phoneNumbers)
    {
        try{
            var debug = Environment.GetEnvironmentVariable("NORTALIA_MPULSE_UPSERT_CONTACT_IMPORT_PATH_DEBUG");
            if (string.IsNullOrEmpty(debug) || phoneNumbers == null || !phoneNumbers.Any()){
                return;
            }
                        
            var members = new JArray();
            foreach(var num in phoneNumbers){
                var member = new JObject{
                    ["member"] = new JObject{
                        ["id"] = new JObject{
                            ["MobilePhone".ToLower()] = num
                        },
                        ["result"] = "success",
                        ["profile"] = new JObject{
                            ["DATEADDED"] = DateTime.Now.ToString("s"),
                            ["MobilePhone".ToUpper()] = num
                        }
                    }
                };
                members.Add(member);
            }
            var results = new JObject{
                ["success"] = phoneNumbers.Count,
                ["failure"] = 0
            };
            
            var responseBody = new JObject{
                ["results"] = results,
                ["members"] = members
            };

            var response = new JObject{
                ["body"] = responseBody
            };
            var payload = new JObject{
                ["request_id"] = requestId,
                ["http_status"] = "200",
                ["response"] = response,
                ["action"] = "BULKADD"
            };
            var json = new JObject{
                ["body"] = payload
            };
            // A random file name means each call creates a new file instead of appending to an
            // earlier one, and any write exception is swallowed.
            var filename = $"{Guid.NewGuid()}.json";

            // We do not care if it is successful
            File.AppendAllText(Path.Combine(debug, filename), json.ToString());
        }catch(Exception){
        }
    }
}
