/*
 * Sends HTTP requests through a Polly wait-and-retry policy and returns the response body as an
 * in-memory stream. ProcessRequestAsync takes its delays from GetWaitAndRetryStrategy and retries
 * whatever GetDefaultRetryPolicy accepts. On each attempt it runs DoProcessRequestAsync, which
 * sends a fresh clone of the request and lets the EnsureSuccessResponseContent hook turn a
 * successful reply into a retryable failure. Before each retry, OnRetry finds the client through
 * the Polly context, traces the failure via Retry and disposes the discarded attempt. Properties
 * added to each clone feed HttpClientLoggingHandler when tracing is on.
 */
namespace PelneRex.Plugins.Extensions;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Polly;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

public class RetryableHttpClient : IDisposable, IPluginTrace
{
    /// <summary>
    /// Key of the request property that holds ContextName; HttpClientLoggingHandler uses it to
    /// prefix its trace headings.
    /// </summary>
    public const string ContextNameKey = "ContextName";

    /// <summary>
    /// Key under which ProcessRequestAsync stores this client in the Polly context, so that the
    /// static OnRetry can call the instance's Retry.
    /// </summary>
    public const string ContextKey = "Context";

    /// <summary>
    /// Key of the request property that holds ClientDetails.ThreadClientID;
    /// HttpClientLoggingHandler logs responses only when this property is present.
    /// </summary>
    public const string ClientIdKey = "ClientId";

    private const int DefaultMaxRetryAttempt = 3;

    /// <summary>
    /// Takes the trace flag, name and retry count from the channel; when no timeout is given, the
    /// HttpClient keeps its own default.
    /// </summary>
    protected RetryableHttpClient(ChannelBase channel, TimeSpan? defaultRequestTimeout = null)
    {
        this.TraceEnabled = channel.TraceEnabled;
        this.ContextName = channel.Name;
        this.MaximumRetryCount = channel.ApiCallMaxRetry;

        this.RetryPolicyBuilder = this.GetDefaultRetryPolicy();
        // With tracing on, HttpClientLoggingHandler sits in front of a new HttpClientHandler and
        // logs every attempt.
        this.ClientInstance = this.TraceEnabled ? new HttpClient(new HttpClientLoggingHandler()) : new HttpClient();

        if (defaultRequestTimeout is not null)
        {
            this.ClientInstance.Timeout = defaultRequestTimeout.Value;
        }
    }

    protected RetryableHttpClient(string contextName, bool traceEnabled = false,
        int maximumRetryCount = DefaultMaxRetryAttempt, TimeSpan? defaultRequestTimeout = null)
    {
        this.TraceEnabled = traceEnabled;
        this.ContextName = contextName;
        this.MaximumRetryCount = maximumRetryCount;

        this.RetryPolicyBuilder = this.GetDefaultRetryPolicy();
        this.ClientInstance = traceEnabled ? new HttpClient(new HttpClientLoggingHandler()) : new HttpClient();

        if (defaultRequestTimeout is not null)
        {
            this.ClientInstance.Timeout = defaultRequestTimeout.Value;
        }
    }

    /// <summary>
    /// Generic constructor
    /// </summary>
    /// <param name="handler">The specific HttpClientHandler which contains the method to establish connection</param>
    /// <param name="contextName"></param>
    /// <param name="traceEnabled"></param>
    /// <param name="maximumRetryCount"></param>
    /// <param name="defaultRequestTimeout">the default time to wait before the request times out</param>
    protected RetryableHttpClient(HttpClientHandler handler, string contextName, bool traceEnabled = false,
        int maximumRetryCount = DefaultMaxRetryAttempt, TimeSpan? defaultRequestTimeout = null)
    {
        this.TraceEnabled = traceEnabled;
        this.ContextName = contextName;
        this.MaximumRetryCount = maximumRetryCount;

        this.RetryPolicyBuilder = this.GetDefaultRetryPolicy();
        // In both branches the given handler ends up inside the HttpClient, so Dispose releases it
        // along with the client.
        this.ClientInstance = traceEnabled
            ? new HttpClient(new HttpClientLoggingHandler(handler))
            : new HttpClient(handler);

        if (defaultRequestTimeout is not null)
        {
            this.ClientInstance.Timeout = defaultRequestTimeout.Value;
        }
    }

    public string ContextName { get; }

    public bool TraceEnabled { get; set; }

    /// <summary>
    /// ResponseContentRead makes SendAsync finish only after the whole body is buffered, so the
    /// timeout covers the download too; ResponseHeadersRead returns as soon as the headers arrive.
    /// </summary>
    public HttpCompletionOption SendRequestCompletionOption { get; set; } = HttpCompletionOption.ResponseContentRead;

    protected int MaximumRetryCount { get; }

    protected HttpClient ClientInstance { get; }

    protected PolicyBuilder<HttpResponseMessage> RetryPolicyBuilder { get; }

    /// <summary>
    /// A WebException, whether thrown directly or found as an inner exception, is retried only when
    /// its Status is in this list; a new list is built on each read.
    /// </summary>
    protected virtual IReadOnlyList<WebExceptionStatus> WebExceptionTransientErrorCodes =>
        new List<WebExceptionStatus>
        {
            WebExceptionStatus.Timeout, WebExceptionStatus.ConnectFailure, WebExceptionStatus.SecureChannelFailure,
            WebExceptionStatus.ConnectionClosed, WebExceptionStatus.ProtocolError,
            WebExceptionStatus.ReceiveFailure, WebExceptionStatus.NameResolutionFailure,
            WebExceptionStatus.SendFailure, WebExceptionStatus.ServerProtocolViolation,
            WebExceptionStatus.KeepAliveFailure
        };

    /// <summary>
    /// There may be more transient codes to eval
    /// </summary>
    protected virtual IReadOnlyList<HttpStatusCode> HttpResponseTransientErrorCodes =>
        new List<HttpStatusCode>
        {
            HttpStatusCode.GatewayTimeout, HttpStatusCode.BadGateway,
            HttpStatusCode.ExpectationFailed, HttpStatusCode.RequestTimeout, HttpStatusCode.NotFound,
            HttpStatusCode.ServiceUnavailable, (HttpStatusCode)429
        };

    /// <summary>
    /// Responses whose status is in HttpResponseTransientErrorCodes are retried, including 404 and
    /// 429. Other failing statuses, such as 500, are not retried and surface from
    /// EnsureSuccessStatusCode in ProcessRequestAsync.
    /// </summary>
    protected virtual PolicyBuilder<HttpResponseMessage> GetDefaultRetryPolicy()
    {
        // A RetryableHttpClientPelneRexException is always retried; this includes failures raised
        // from EnsureSuccessResponseContent overrides.
        return Policy.HandleResult<HttpResponseMessage>(x =>
                this.HttpResponseTransientErrorCodes.Contains(x.StatusCode))
            .Or<RetryableHttpClientPelneRexException>()
            .Or<WebException>(x => this.WebExceptionTransientErrorCodes.Contains(x.Status))
            .OrInner<WebException>(x => this.WebExceptionTransientErrorCodes.Contains(x.Status));
    }

    /// <summary>
    /// Builds the warning traced before each retry. With an exception it uses the exception's
    /// message, plus the response URI for a WebException that has a response; without one it uses
    /// the reason phrase and request URI of the failed response.
    /// </summary>
    protected virtual void Retry(DelegateResult<HttpResponseMessage> responseMessage, int retryAttempt)
    {
        if (responseMessage is null)
        {
            var traceDetailErr = string.Format(Shared.AnErrorHasOccurredWhileExecutingHttpRequestRetryAttemptWithArgs,
                retryAttempt, this.MaximumRetryCount);

            this.TraceVerboseWarning(traceDetailErr);

            return;
        }

        var err = string.Empty;
        var context = string.Empty;

        switch (responseMessage.Exception)
        {
            case WebException exWeb:
            {
                err = exWeb.Message;
                if (exWeb.Response != null)
                {
                    context = ' ' + exWeb.Response.ResponseUri?.ToString();
                }

                break;
            }
            case not null:
                err = responseMessage.Exception.Message;
                break;
            default:
            {
                if (responseMessage.Result is not null)
                {
                    err = responseMessage.Result.ReasonPhrase;
                    if (responseMessage.Result.RequestMessage is not null)
                    {
                        context = ' ' + responseMessage.Result.RequestMessage.RequestUri.ToString();
                    }
                }

                break;
            }
        }

        string traceMessage;

        // The format is chosen by what was found: nothing, an error only, or an error together
        // with a location.
        if (string.IsNullOrWhiteSpace(err))
        {
            traceMessage = string.Format(Shared.AnErrorHasOccurredWhileExecutingHttpRequestRetryAttemptWithArgs,
                retryAttempt, this.MaximumRetryCount);
        }
        else if (string.IsNullOrEmpty(context))
        {
            traceMessage = string.Format(Shared.AnErrorHasOccurredWhileExecutingHttpRequestErrorRetryAttemptWithArgs,
                err, retryAttempt, this.MaximumRetryCount);
        }
        else
        {
            traceMessage = string.Format(
                Shared.AnErrorHasOccurredWhileExecutingHttpRequest0Error1RetryAttempt2Of3WithArgs, context, err,
                retryAttempt, this.MaximumRetryCount);
        }

        this.TraceVerboseWarning(traceMessage);
    }

    /// <summary>
    /// Subclasses can read the body of a response and report a status. A non-2xx value on a
    /// response whose transport status is a success makes DoProcessRequestAsync throw a retryable
    /// exception, for example when an error body arrives with 200.
    /// </summary>
    protected virtual void EnsureSuccessResponseContent(Stream content, out HttpStatusCode statusCode)
    {
        statusCode = HttpStatusCode.OK;
        /* do nothing by default */
    }

    /// <summary>
    /// Yields one delay per retry around a one-second median. A count of 0 yields no delays and so
    /// no retries, and a negative count throws PelneRexException as soon as ProcessRequestAsync
    /// asks for the strategy.
    /// </summary>
    protected virtual IEnumerable<TimeSpan> GetWaitAndRetryStrategy()
    {
        return RetryBackOffStrategy.DecorrelatedJitterBackOff(TimeSpan.FromSeconds(1), this.MaximumRetryCount);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        this.ClientInstance?.Dispose();
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The httpRequest passed in is never sent itself; each attempt sends a clone, so its content
    /// is read again on every attempt. When the final response is not a success, this throws
    /// RetryableHttpClientPelneRexException carrying the body and status.
    /// </summary>
    public async Task<Stream> ProcessRequestAsync(HttpRequestMessage httpRequest)
    {
        var pollyContext = new Dictionary<string, object> { { ContextKey, this } };

        var waitAndRetry = this.GetWaitAndRetryStrategy();

        // Execute it with a waitandretry policy.
        // http://www.thepollyproject.org/2015/07/01/using-polly-to-make-your-code-more-resilient/
        var httpResponse = await this.RetryPolicyBuilder.WaitAndRetryAsync(
                waitAndRetry,
                (responseMessage, ts, retryCount, context) => OnRetry(responseMessage, ts, retryCount, context))
            .ExecuteAsync(context => DoProcessRequestAsync(this, httpRequest), pollyContext).ConfigureAwait(false);

        // This is 'clone' because the httpResponse disposes immediately after this method returns.
        var content = new MemoryStream();

        // Once retries are exhausted, Polly returns the last response even if its status is
        // transient, so the success check here still runs.
        try
        {
            // The reason we are copying the content response stream here is because we are decoupling from HttpResponse where its life cycle is being
            // dispose. Passing down an Stream (class) as a reference here will cause that object to be locked until HttpResponse is disposed.
            await httpResponse.Content.CopyToAsync(content).ConfigureAwait(false);

            if (content.CanSeek)
            {
                content.Position = 0;
            }

            // The body has already been copied when this throws, so the exception can carry it for
            // the caller to inspect.
            httpResponse.EnsureSuccessStatusCode();
        }
        catch (HttpRequestException httpRequestException)
        {
            throw new RetryableHttpClientPelneRexException(httpRequestException, content, httpResponse.StatusCode);
        }

        // Note:
        // The caller will need to properly dispose the memory stream
        return content;
    }

    /// <summary>
    /// The constructors are protected, so code outside subclasses builds clients through these
    /// factories.
    /// </summary>
    public static RetryableHttpClient Create(bool traceEnabled, int maximumRetryCount = DefaultMaxRetryAttempt,
        string contextName = "", TimeSpan? defaultRequestTimeout = null)
    {
        return new RetryableHttpClient(contextName, traceEnabled,
            maximumRetryCount, defaultRequestTimeout);
    }

    /// <summary>
    /// Generic method to create a new RetryableHttpClient
    /// </summary>
    /// <param name="handler">The specific HttpClientHandler which contains the method to establish connection</param>
    /// <param name="traceEnabled">Whether to enable http logger</param>
    /// <param name="maximumRetryCount">the number of times to retry when a service exception is thrown - default 3</param>
    /// <param name="contextName">identifier for logs</param>
    /// <param name="defaultRequestTimeout">the default time to wait before the request times out</param>
    /// <returns></returns>
    public static RetryableHttpClient Create(HttpClientHandler handler, bool traceEnabled,
        int maximumRetryCount = DefaultMaxRetryAttempt, string contextName = "",
        TimeSpan? defaultRequestTimeout = null)
    {
        return new RetryableHttpClient(handler, contextName, traceEnabled,
            maximumRetryCount, defaultRequestTimeout);
    }

    /// <summary>
    /// Polly calls this before each wait; the delay ts is not used.
    /// </summary>
    protected static void OnRetry(DelegateResult<HttpResponseMessage> responseMessage, TimeSpan ts, int retryCount,
        Context context)
    {
        // The client is taken from the Polly context because this method is static.
        if (context?.ContainsKey(ContextKey) is true &&
            context[ContextKey] is RetryableHttpClient client)
        {
            client.Retry(responseMessage, retryCount);
        }

        // The failed attempt is discarded by the policy, so release what it holds.
        responseMessage?.Result?.Dispose();
        (responseMessage?.Exception as RetryableHttpClientPelneRexException)?.Content?.Dispose();
    }

    /// <summary>
    /// Runs one attempt. Any failure while reading the body, or inside the hook, is wrapped as
    /// RetryableHttpClientPelneRexException, which the policy always retries. A timeout or
    /// cancellation while cloning or sending becomes a plain PelneRexException, which the policy
    /// does not handle, so it ends the retries.
    /// </summary>
    private static async Task<HttpResponseMessage> DoProcessRequestAsync(RetryableHttpClient instanceClient,
        HttpRequestMessage httpRequest)
    {
        try
        {
            // The clone and its copied body are disposed when this method returns, after the
            // response has been handed back.
            using var clonedHttpRequest = await CloneHttpClientRequestMessageAsync(instanceClient, httpRequest)
                .ConfigureAwait(false);

            var response = await instanceClient.ClientInstance
                .SendAsync(clonedHttpRequest, instanceClient.SendRequestCompletionOption)
                .ConfigureAwait(false);

            // Starts as the transport status; the hook may replace it through its out parameter.
            var statusCode = response.StatusCode;
            Stream streamResult = null;

            try
            {
                streamResult = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

                // Rewinding lets the hook read from the start when the stream allows it.
                if (streamResult.CanSeek)
                {
                    streamResult.Position = 0;
                }

                instanceClient.EnsureSuccessResponseContent(streamResult, out statusCode);

                // Only a transport success is checked against the hook's status; for example, HTTP
                // 200 with a reported 401 throws. A transport failure is left to the policy's
                // status list.
                if (response.IsSuccessStatusCode && (int)statusCode is < 200 or > 299)
                {
                    throw new HttpRequestException(statusCode.ToString());
                }
            }
            catch (Exception httpRequestException)
            {
                // streamResult may still be null here if reading the body failed.
                throw new RetryableHttpClientPelneRexException(httpRequestException, streamResult, statusCode);
            }

            return response;
        }
        catch (TaskCanceledException)
        {
            throw new PelneRexException($"Http request '{httpRequest.RequestUri.LocalPath}' did not complete within the specified period of time.");
        }
    }

    /// <summary>
    /// A new message is built for every attempt because an HttpRequestMessage can be sent only
    /// once.
    /// </summary>
    private static async Task<HttpRequestMessage> CloneHttpClientRequestMessageAsync(
        RetryableHttpClient instanceClient, HttpRequestMessage httpRequest)
    {
        if (httpRequest is null)
        {
            return null;
        }

        var cloneHttpRequest = new HttpRequestMessage(httpRequest.Method, httpRequest.RequestUri);

        // Add an extra thingy
        cloneHttpRequest.Properties.Add(ContextNameKey, instanceClient.ContextName);
        // The client id is read when the clone is made, so each attempt carries the value current
        // at that moment.
        cloneHttpRequest.Properties.Add(ClientIdKey, ClientDetails.ThreadClientID);

        // The body is copied into memory so that the clone owns an independent, rewound stream.
        if (httpRequest.Content is not null)
        {
            var streamContentCopy = new MemoryStream();
            await httpRequest.Content.CopyToAsync(streamContentCopy).ConfigureAwait(false);
            streamContentCopy.Position = 0;
            cloneHttpRequest.Content = new StreamContent(streamContentCopy);

            if (httpRequest.Content.Headers is not null)
            {
                foreach (var header in httpRequest.Content.Headers)
                {
                    // Content headers are added with validation, unlike the request headers below.
                    cloneHttpRequest.Content.Headers.Add(header.Key, header.Value);
                }
            }
        }

        cloneHttpRequest.Version = httpRequest.Version;

        // The two properties added above take precedence over any original values under the same
        // keys.
        foreach (var kvp in httpRequest.Properties)
        {
            // Don't recopy the Context object again
            if (!cloneHttpRequest.Properties.ContainsKey(kvp.Key))
            {
                cloneHttpRequest.Properties.Add(kvp);
            }
        }

        foreach (var header in httpRequest.Headers)
        {
            cloneHttpRequest.Headers.TryAddWithoutValidation(header.Key, header.Value);
        }

        return cloneHttpRequest;
    }
}

/// <summary>
/// For having a reason to re-request from the service after a successful request
/// But Response body getting a different content SUCH as an error WebApi token expiration
/// retry here may help driving to get fresh token if one is presents
/// </summary>
public class RetryableHttpClientPelneRexException : PelneRexException
{
    /// <summary>
    /// Only the wrapped exception's message and its inner exception are kept, not the wrapped
    /// exception itself. On a retry OnRetry disposes the body stream; otherwise the stream reaches
    /// whoever catches this exception.
    /// </summary>
    public RetryableHttpClientPelneRexException(Exception requestException, Stream content, HttpStatusCode statusCode)
        : base(requestException.Message, requestException.InnerException)
    {
        this.StatusCode = statusCode;
        this.Content = content;

        // Rewinding lets the catcher read the body from the start.
        if (this.Content?.CanSeek==true)
        {
            this.Content.Position = 0;
        }
    }

    public HttpStatusCode StatusCode { get; }

    public Stream Content { get; }
}
