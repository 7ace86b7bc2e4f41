using System.Collections.Concurrent;
using Polly;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Plugins.Extensions;

/// <summary>
/// Wraps one HttpClient with a Polly wait-and-retry policy and keeps running retry counters across
/// all calls made through the instance.
/// </summary>
public class RetryableHttpClient : IDisposable, IPluginTrace
{
    // Context keys
    public const string ContextNameKey = "ContextName";
    public const string ContextKey = "Context";
    public const string ClientIdKey = "ClientId";

    private const int DefaultMaxRetryAttempt = 3;

    /// <summary>
    /// Counters are updated with Interlocked/Volatile because one instance may serve concurrent
    /// calls; they are never reset, so they cover the whole lifetime.
    /// </summary>
    private int _retryAttempts;
    private int _retriedCalls;
    private string? _lastRetryReason;

    protected RetryableHttpClient(PelneRex.Resonance.Process.Interactions.Channels.ChannelBase channel, TimeSpan? defaultRequestTimeout = null)
    {
        this.TraceEnabled = channel.TraceEnabled;
        this.ContextName = channel.Name;
        // ApiCallMaxRetry is converted with Convert.ToInt32, so a value that does not fit an int
        // throws here, at construction.
        this.MaximumRetryCount = Convert.ToInt32(channel.ApiCallMaxRetry);
        // The logging handler is only inserted when tracing is on at construction; setting
        // TraceEnabled later does not change the handler chain.
        this.ClientInstance = TraceEnabled ? new HttpClient(new HttpClientLoggingHandler()) : new HttpClient();

        if (defaultRequestTimeout.HasValue)
        {
            this.ClientInstance.Timeout = defaultRequestTimeout.Value;
        }
    }

    protected RetryableHttpClient(string contextName, bool traceEnabled = false,
        int maximumRetryCount = DefaultMaxRetryAttempt, TimeSpan? defaultRequestTimeout = null)
    {
        TraceEnabled = traceEnabled;
        ContextName = contextName;
        MaximumRetryCount = maximumRetryCount;
        ClientInstance = traceEnabled ? new HttpClient(new HttpClientLoggingHandler()) : new HttpClient();

        if (defaultRequestTimeout.HasValue)
        {
            this.ClientInstance.Timeout = defaultRequestTimeout.Value;
        }
    }

    protected RetryableHttpClient(
        HttpClientHandler handler,
        string contextName,
        bool traceEnabled = false,
        int maximumRetryCount = DefaultMaxRetryAttempt,
        TimeSpan? defaultRequestTimeout = null)
    {
        TraceEnabled = traceEnabled;
        ContextName = contextName;
        MaximumRetryCount = maximumRetryCount;
        // The supplied handler ends up owned by the HttpClient and is disposed along with it.
        ClientInstance = traceEnabled ? new HttpClient(new HttpClientLoggingHandler(handler)) : new HttpClient(handler);

        if (defaultRequestTimeout.HasValue)
        {
            this.ClientInstance.Timeout = defaultRequestTimeout.Value;
        }
    }

    public string ContextName { get; }

    public bool TraceEnabled { get; set; }

    // Client GUID
    public Guid? ClientId { get; set; }

    /// <summary>
    /// Controls when HttpClient.ClientInstance.SendAsync returns control to the caller. Defaults to ResponseContentRead (content buffered)
    /// </summary>
    public HttpCompletionOption SendRequestCompletionOption { get; set; }

    /// <summary>
    /// Specifies the idempotency of the request, determines the behavior of the transient error handler
    /// </summary>
    public RequestIdempotency RequestIdempotency { get; set; }

    /// <summary>
    /// Total number of API calls that experienced at least one retry.
    /// </summary>
    public int RetriedCalls => Volatile.Read(ref _retriedCalls);

    /// <summary>
    /// Total number of retry attempts across all calls.
    /// </summary>
    public int RetryAttempts => Volatile.Read(ref _retryAttempts);

    /// <summary>
    /// Reason reported for the most recent retry attempt.
    /// </summary>
    public string? LastRetryReason => Volatile.Read(ref _lastRetryReason);

    /// <summary>
    /// Optional callback invoked on every observed retry attempt.
    /// </summary>
    public Action<int, int, string?>? OnRetryObserved { get; set; }

    protected int MaximumRetryCount { get; }

    protected HttpClient ClientInstance { get; }

    protected Polly.PolicyBuilder<HttpResponseMessage> RetryPolicyBuilder => GetRetryPolicyBuilder(this.RequestIdempotency);

    protected Polly.PolicyBuilder<HttpResponseMessage> GetRetryPolicyBuilder(
        RequestIdempotency requestIdempotency) =>
        requestIdempotency == RequestIdempotency.NonIdempotent
            ? GetNonIdempotentRetryPolicy()
            : GetDefaultRetryPolicy();

    /// <summary>
    /// Web exception status entities, add or remove to customize transient web exception error classification
    /// </summary>
    protected virtual IReadOnlyList<WebExceptionStatus> WebExceptionTransientErrorCodes =>
        new List<WebExceptionStatus>
        {
            WebExceptionStatus.Timeout, WebExceptionStatus.ConnectFailure, WebExceptionStatus.SecureChannelFailure,
            WebExceptionStatus.ConnectionClosed, WebExceptionStatus.ProtocolError, WebExceptionStatus.ReceiveFailure,
            WebExceptionStatus.NameResolutionFailure, WebExceptionStatus.SendFailure,
            WebExceptionStatus.ServerProtocolViolation, WebExceptionStatus.KeepAliveFailure,
        };

    /// <summary>
    /// Http response entities, add or remove to customize transient http response error classification
    /// </summary>
    protected virtual IReadOnlyList<HttpStatusCode> HttpResponseTransientErrorCodes =>
        new List<HttpStatusCode>
        {
            HttpStatusCode.GatewayTimeout, HttpStatusCode.BadGateway, HttpStatusCode.ExpectationFailed,
            HttpStatusCode.RequestTimeout, HttpStatusCode.NotFound, HttpStatusCode.ServiceUnavailable,
            HttpStatusCode.TooManyRequests, (HttpStatusCode)475,
        };

    /// <summary>
    /// Http request entities, add or remove to customize transient http request error classification
    /// </summary>
    protected virtual IReadOnlyList<HttpRequestError> HttpRequestTransientErrorCodes =>
        new List<HttpRequestError>
        {
            // note: only keep HttpClient specific HttpErrors
            HttpRequestError.SecureConnectionError, HttpRequestError.ConnectionError,
            HttpRequestError.ProxyTunnelError,
        };

    /// <summary>
    /// Http request entities, add or remove to customize transient http request error message classification
    /// </summary>
    protected virtual IReadOnlyList<string> HttpRequestTransientErrorMessages =>
        new List<string> { "Error while copying content to a stream", "Unable to write data to the transport connection" };

    /// <summary>
    /// Socket exception entities, add or remove to customize transient socket exception error classification
    ///
    /// SocketException Class - https://learn.microsoft.com/en-us/dotnet/api/system.net.sockets.socketexception?view=net-8.0
    /// Sockets Errors - https://learn.microsoft.com/en-us/windows/win32/winsock/windows-sockets-error-codes-2
    /// </summary>
    protected virtual IReadOnlyList<SocketError> SocketExceptionTransientErrorCodes => new List<SocketError>
    {
        SocketError.ConnectionReset, // WSAECONNRESET
        (SocketError)104, // Defined as a literal value
    };

    /// <summary>
    /// Http response entities, add or remove to customize non-idempotent http response error classification
    /// </summary>
    protected virtual IReadOnlyList<HttpStatusCode> NonIdempotentHttpResponseTransientErrorCodes =>
        new List<HttpStatusCode>();

    /// <summary>
    /// Http request entities, add or remove to customize non-idempotent http request error classification
    /// </summary>
    protected virtual IReadOnlyList<HttpRequestError> NonIdempotentHttpRequestTransientErrorCodes =>
        new List<HttpRequestError>
        {
            // note: only keep HttpClient specific HttpErrors
            HttpRequestError.NameResolutionError, HttpRequestError.ConnectionError,
            HttpRequestError.SecureConnectionError, HttpRequestError.ProxyTunnelError,
            HttpRequestError.VersionNegotiationError
        };

    /// <summary>
    /// A response or exception matching any clause is retried; anything else is returned or thrown
    /// at once. RetryableHttpClientPelneRexException is always retried, so any failure in reading
    /// or checking content counts as transient.
    /// </summary>
    protected virtual Polly.PolicyBuilder<HttpResponseMessage> GetDefaultRetryPolicy() =>
        Polly.Policy.HandleResult<HttpResponseMessage>(x =>
                HttpResponseTransientErrorCodes.Contains(x.StatusCode))
            .Or<RetryableHttpClientPelneRexException>()
            .Or<WebException>(x => WebExceptionTransientErrorCodes.Contains(x.Status))
            .OrInner<WebException>(x => WebExceptionTransientErrorCodes.Contains(x.Status))
            .Or<HttpRequestException>(x => HttpRequestTransientErrorCodes.Contains(x.HttpRequestError))
            .OrInner<HttpRequestException>(x => HttpRequestTransientErrorCodes.Contains(x.HttpRequestError))
            .Or<HttpRequestException>(x =>
                HandleHttpRequestTransientError(x.Message, this.HttpRequestTransientErrorMessages))
            .OrInner<SocketException>(x => SocketExceptionTransientErrorCodes.Contains(x.SocketErrorCode));

    /// <summary>
    /// The non-idempotent policy retries no status code by default and only retries request errors
    /// raised before a request could have been processed, so a repeated call cannot apply a change
    /// twice.
    /// </summary>
    protected virtual Polly.PolicyBuilder<HttpResponseMessage> GetNonIdempotentRetryPolicy() =>
        Polly.Policy.HandleResult<HttpResponseMessage>(x =>
                NonIdempotentHttpResponseTransientErrorCodes.Contains(x.StatusCode))
            .Or<HttpRequestException>(x => NonIdempotentHttpRequestTransientErrorCodes.Contains(x.HttpRequestError))
            .OrInner<HttpRequestException>(x => NonIdempotentHttpRequestTransientErrorCodes.Contains(x.HttpRequestError));

    /// <summary>
    /// Returns a multi-line retry diagnostics summary for the supplied API name, suitable for appending to a PluginFailedException Details block.
    /// </summary>
    public string FormatRetrySummary(string apiName) => FormatRetrySummary(apiName, RetriedCalls, RetryAttempts, MaximumRetryCount, LastRetryReason);

    /// <summary>
    /// Static snapshot formatter. Use when the originating client instance is no longer in scope (for example, when the exception was constructed on a different call path).
    /// </summary>
    public static string FormatRetrySummary(string apiName, int retriedCalls, int totalAttempts, int retryLimit, string? lastReason)
    {
        // No retries means no summary, so callers can append the result without checking it first.
        if (totalAttempts <= 0)
        {
            return string.Empty;
        }

        var summary = $"{retriedCalls} {apiName} API call(s) were retried after a transient failure, {totalAttempts} attempt(s) in total (limit {retryLimit} per call).";
        return string.IsNullOrWhiteSpace(lastReason) ? summary : summary + " Last reason:- '" + lastReason + "'";
    }

    /// <summary>
    /// retryAttempt is Polly's 1-based retry number, so a value of 1 marks the first retry of a
    /// call. Two retries on one call give RetryAttempts 2 and RetriedCalls 1.
    /// </summary>
    private void RecordRetry(int retryAttempt, string? reason)
    {
        try
        {
            Interlocked.Increment(ref _retryAttempts);

            // First observed retry per call increments the call counter; subsequent attempts on the same call do not.
            if (retryAttempt <= 1)
            {
                Interlocked.Increment(ref _retriedCalls);
            }

            if (!string.IsNullOrWhiteSpace(reason))
            {
                Volatile.Write(ref _lastRetryReason, reason);
            }

            // Any exception from the callback is swallowed by the catch below.
            OnRetryObserved?.Invoke(retryAttempt, MaximumRetryCount, reason);
        }
        catch (Exception)
        {
            // Telemetry must never break the retry path itself.
        }
    }

    /// <summary>
    /// Builds the retry log line from whichever is present, the exception or the failed response,
    /// and records the retry even when no message can be found.
    /// </summary>
    protected virtual void Retry(
        Polly.DelegateResult<HttpResponseMessage>? responseMessage,
        int retryAttempt)
    {
        if (responseMessage == null)
        {
            var message =
                string.Format(AnErrorHasOccurredWhileExecutingHttpRequestRetryAttemptWithArgs, retryAttempt, this.MaximumRetryCount);
            RecordRetry(retryAttempt, null);
            PluginLoggerHelper.TraceVerboseWarning(this, message);
            return;
        }

        var errorMessage = string.Empty;
        var endpoint = string.Empty;

        if (responseMessage.Exception is WebException webException)
        {
            errorMessage = webException.Message;

            if (webException.Response != null)
            {
                // The leading space separates the endpoint from the preceding word in the format
                // string.
                endpoint = string.Concat(' ', webException.Response.ResponseUri);
            }
        }
        else if (responseMessage.Exception != null)
        {
            errorMessage = responseMessage.Exception.Message;
        }
        else if (responseMessage.Result != null)
        {
            errorMessage = responseMessage.Result.ReasonPhrase;

            if (responseMessage.Result.RequestMessage != null)
            {
                endpoint = string.Concat(' ', responseMessage.Result.RequestMessage.RequestUri);
            }
        }

        string logMessage;

        if (string.IsNullOrWhiteSpace(errorMessage))
        {
            logMessage = string.Format(AnErrorHasOccurredWhileExecutingHttpRequestRetryAttemptWithArgs,
                retryAttempt, this.MaximumRetryCount);
        }
        else if (string.IsNullOrEmpty(endpoint))
        {
            logMessage = string.Format(AnErrorHasOccurredWhileExecutingHttpRequestErrorRetryAttemptWithArgs,
                errorMessage, retryAttempt, this.MaximumRetryCount);
        }
        else
        {
            logMessage = string.Format(AnErrorHasOccurredWhileExecutingHttpRequest0Error1RetryAttempt2Of3WithArgs,
                endpoint, errorMessage, retryAttempt, this.MaximumRetryCount);
        }

        // An empty reason does not overwrite LastRetryReason, so the last non-blank reason is
        // kept.
        RecordRetry(retryAttempt, errorMessage);
        PluginLoggerHelper.TraceVerboseWarning(this, logMessage);
    }

    /// <summary>
    /// Hook for subclasses to reject a response whose body signals failure; throwing here wraps the
    /// error in RetryableHttpClientPelneRexException, which the default policy retries.
    /// </summary>
    protected virtual void EnsureSuccessResponseContent(Stream content, out HttpStatusCode statusCode)
    {
        statusCode = HttpStatusCode.OK;
    }

    protected virtual IEnumerable<TimeSpan> GetWaitAndRetryStrategy()
    {
        // Yields MaximumRetryCount delays, so a call is attempted at most MaximumRetryCount + 1
        // times.
        return RetryBackOffStrategy.DecorrelatedJitterBackOff(medianFirstRetryDelay: TimeSpan.FromSeconds(1), retryCount: MaximumRetryCount);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        ClientInstance?.Dispose();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public Task<Stream> ProcessRequestAsync(HttpRequestMessage httpRequest)
    {
        return ProcessRequestAsync(httpRequest, this.RequestIdempotency);
    }

    public async Task<Stream> ProcessRequestAsync(HttpRequestMessage httpRequest, RequestIdempotency requestIdempotency)
    {
        // The policy context carries this instance so that the static OnRetry can reach the
        // instance counters.
        var context = new Dictionary<string, object>
        {
            { ContextKey, this }
        };

        var waitAndRetryStrategyIndicator = GetWaitAndRetryStrategy();

        // Every attempt sends a fresh clone, because an HttpRequestMessage cannot be sent twice;
        // the caller's request is only read.
        var httpResponse = await GetRetryPolicyBuilder(requestIdempotency).WaitAndRetryAsync(
            waitAndRetryStrategyIndicator,
            onRetry: OnRetry
        ).ExecuteAsync(async context => await DoProcessRequestAsync(this, httpRequest), context).ConfigureAwait(false);

        // The body is buffered into a MemoryStream, so the response can be released and the caller
        // gets a seekable stream.
        var content = new MemoryStream();

        try
        {
            await httpResponse.Content.CopyToAsync(content).ConfigureAwait(false);

            //Copy To pushed the readed position to the end, Rewind it back to the beginning
            if (content.CanSeek)
            {
                content.Position = 0;
            }

            // Raise an exception if the HTTP response contains an error HTTP status code
            httpResponse.EnsureSuccessStatusCode();
        }
        catch (HttpRequestException e)
        {
            throw new RetryableHttpClientPelneRexException(e, content, httpResponse.StatusCode);
        }

        return content;
    }

    public static RetryableHttpClient Create(bool traceEnabled,
        int maximumRetryCount = DefaultMaxRetryAttempt, string contextName = "",
        TimeSpan? defaultRequestTimeout = null) =>
        new RetryableHttpClient(contextName, traceEnabled: traceEnabled, maximumRetryCount: maximumRetryCount,
            defaultRequestTimeout: defaultRequestTimeout);

    public static RetryableHttpClient Create(
        HttpClientHandler handler,
        bool traceEnabled,
        int maximumRetryCount = DefaultMaxRetryAttempt, string contextName = "",
        TimeSpan? defaultRequestTimeout = null) =>
        new RetryableHttpClient(handler, contextName, traceEnabled: traceEnabled, maximumRetryCount: maximumRetryCount, defaultRequestTimeout: defaultRequestTimeout);

    /// <summary>
    /// Static so one delegate serves every instance; it does nothing without a RetryableHttpClient
    /// under ContextKey.
    /// </summary>
    protected static void OnRetry(
        Polly.DelegateResult<HttpResponseMessage>? responseMessage,
        TimeSpan ts,
        int retryCount,
        Polly.Context context)
    {
        if (context?.ContainsKey(ContextKey) != true)
        {
            return;
        }

        if (context[ContextKey] is not RetryableHttpClient retryableHttpClient)
        {
            return;
        }

        retryableHttpClient.Retry(responseMessage, retryCount);

        // The failed attempt is discarded by the policy, so release what it holds.
        responseMessage?.Result?.Dispose();
        (responseMessage?.Exception as RetryableHttpClientPelneRexException)?.Content?.Dispose();
    }

    private static async Task<HttpResponseMessage> DoProcessRequestAsync(
        RetryableHttpClient instanceClient,
        HttpRequestMessage httpRequest)
    {
        try
        {
            using var cloneRequest =
                await CloneHttpClientRequestMessageAsync(instanceClient, httpRequest, instanceClient.ClientId);

            var response = await instanceClient.ClientInstance
                .SendAsync(cloneRequest, instanceClient.SendRequestCompletionOption)
                .ConfigureAwait(false);

            var retrievedStatusCode = response.StatusCode;

            Stream? streamResult = null;

            try
            {
                // With the default ResponseContentRead the body is already buffered, so rewinding
                // lets EnsureSuccessResponseContent and the later copy both read from the start.
                streamResult = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

                if (streamResult.CanSeek)
                {
                    streamResult.Position = 0;
                }

                instanceClient.EnsureSuccessResponseContent(streamResult, out retrievedStatusCode);
            }
            catch (Exception e)
            {
                throw new RetryableHttpClientPelneRexException(e, streamResult, retrievedStatusCode);
            }

            return response;
        }
        catch (TaskCanceledException taskCanceledException)
        {
            {
                throw new TimeoutException(
                    string.Format("Http request '{0}' did not complete within the specified period of time.",
                        httpRequest.RequestUri!.LocalPath), taskCanceledException);
            }
        }
    }

    // Source from https://learn.microsoft.com/en-us/dotnet/api/system.net.http.httprequestmessage
    // Note that HttpRequestMessage can only be sent once, so clone one before every retry
    private static async Task<HttpRequestMessage?> CloneHttpClientRequestMessageAsync(RetryableHttpClient instanceClient,
        HttpRequestMessage? httpRequest, Guid? clientId = null)
    {
        if (httpRequest == null)
        {
            return httpRequest;
        }

        // A clone per attempt, because a sent request cannot be reused. Without a request (null)
        // there is nothing to clone.
        var cloneHttpRequest = new HttpRequestMessage(httpRequest.Method, httpRequest.RequestUri);

        //If clientId hasn't provide, Try to retrieve it from thread.
        clientId ??= PelneRex.Shared.ClientDetails.ThreadClientID;

        // ContextName and ClientId are set before the originals are copied, and the copy loop
        // skips keys already present, so these two values win over any in the original request.
        cloneHttpRequest.Options.Set(new HttpRequestOptionsKey<string>(ContextNameKey), instanceClient.ContextName);

        if (clientId.HasValue)
        {
            cloneHttpRequest.Options.Set(new HttpRequestOptionsKey<Guid>(ClientIdKey), clientId.Value);
        }

        // Copy the request's content (via a MemoryStream into the cloned object)
        if (httpRequest.Content != null)
        {
            var streamContentCopy = new MemoryStream();
            // The source content is read on every attempt, so it must be readable more than once.
            await httpRequest.Content.CopyToAsync(streamContentCopy);
            streamContentCopy.Position = 0;

            cloneHttpRequest.Content = new StreamContent(streamContentCopy);

            if (httpRequest.Content.Headers != null)
            {
                foreach (var h in httpRequest.Content.Headers)
                {
                    // Content headers such as Content-Type must be copied, because the new
                    // StreamContent starts with none.
                    cloneHttpRequest.Content.Headers.Add(h.Key, h.Value);
                }
            }
        }

        cloneHttpRequest.Version = httpRequest.Version;

        foreach (var prop in httpRequest.Options)
        {
            if (!cloneHttpRequest.Options.Any(o => o.Key == prop.Key))
            {
                cloneHttpRequest.Options.TryAdd(prop.Key, prop.Value);
            }
        }

        // Copy the request's headers
        foreach (var h in httpRequest.Headers)
        {
            // TryAddWithoutValidation copies headers as they stand, without throwing on values the
            // typed setters would reject.
            cloneHttpRequest.Headers.TryAddWithoutValidation(h.Key, h.Value);
        }

        return cloneHttpRequest;
    }

    /// <summary>
    /// True when the message contains any listed fragment, matched case-insensitively. A null list
    /// or null message yields false.
    /// </summary>
    public static bool HandleHttpRequestTransientError(string errorMessage,
        IReadOnlyList<string> retyableErrorMessages)
    {
        try
        {
            if (retyableErrorMessages == null)
            {
                return false;
            }

            var isRetriableError = false;

            foreach (var m in retyableErrorMessages.Where(httprequestError =>
                         errorMessage.IndexOf(httprequestError, StringComparison.InvariantCultureIgnoreCase) > -1)
                         .Select(httprequestError => new { }))
            {
                isRetriableError = true;
            }

            return isRetriableError;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
