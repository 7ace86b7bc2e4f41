/*
 * Sends the channel's Airship API calls (apid listing, push report and push post) and returns
 * their JSON replies as data contracts. Each call builds its request through
 * CreateHttpRequestMessage, which joins the endpoint onto the channel's base URL and adds Basic
 * credentials and, when it can be parsed, an Accept header. The call then blocks on a
 * RetryableHttpClient that each provider creates lazily and reuses. Replies are read whole and
 * deserialized with Json.NET. A failure that outlasts the retries becomes a PelneRexException
 * whose message is built from the Airship error body when that body can be read.
 */
using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PelneRex.Shared.Configuration;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api;

/// <summary>
/// Wraps the Airship REST calls for one channel. It signs each request with Basic auth and turns
/// client failures into PelneRexException with a readable message.
/// </summary>
public class AirshipApiProvider
{
    /// <summary>
    /// Relative paths that BuildRequestUri joins onto ApiServiceUrl; the report path takes the push
    /// id in its {0} slot.
    /// </summary>
    public const string EndPointApidListing = "/api/apids";
    public const string EndPointPush = "/api/push";
    public const string EndPointPushReport = "/api/reports/responses/{0}";
    public const string BasicAuthenticationScheme = "Basic";
    public const string ContentTypeJson = "application/json";

    /// <summary>
    /// Created on first use by ClientInstance and then reused for every call made through this
    /// provider.
    /// </summary>
    private RetryableHttpClient? _retryableHttpClient;

    protected IAirshipChannel _channel;

    protected RetryableHttpClient ClientInstance
    {
        get
        {
            // Locker is static, so creation of the client is serialized across all provider
            // instances, not only this one.
            lock (Locker)
            {
                if (_retryableHttpClient != null)
                {
                    return _retryableHttpClient;
                }
                // Requires the channel to derive from ChannelBase; otherwise the cast throws
                // InvalidCastException on the first request rather than at construction.
                var channelBase = (ChannelBase)_channel;
                _retryableHttpClient = RetryableHttpClient.Create(
                    channelBase.TraceEnabled,
                    Convert.ToInt32(channelBase.ApiCallMaxRetry),
                    channelBase.Name);
                return _retryableHttpClient;
            }
        }
    }
    public string AppKey { get; }
    public string VersionSyntax { get; }
    /// <summary>
    /// Holds the decrypted secret, read once in the constructor; it is used only to form the Basic
    /// token.
    /// </summary>
    protected internal string AppMasterSecret { get; }

    private AirshipApiProvider(
        IAirshipChannel channel)
    {
        var baseUrl = channel.BaseUrl;
        if (!baseUrl.EndsWith("/"))
        {
            baseUrl += '/';
        }

        _channel = channel;
        AppKey = channel.AppKey;
        ApiServiceUrl = new Uri(baseUrl);
        AppMasterSecret = channel.AppMasterSecret.GetDecryptedPassword();
        // Trailing semicolons are dropped so the value can parse as a media type for the Accept
        // header; for example, 'type/sub; version=3;' becomes 'type/sub; version=3'.
        VersionSyntax = channel.VersionSyntax.Trim().TrimEnd(';');
    }

    /// <summary>
    /// Every channel setting except the ChannelBase values is read here once, so later changes to
    /// the channel are not seen by this provider; ClientInstance reads the ChannelBase values on
    /// first use.
    /// </summary>
    public static AirshipApiProvider Create(
        IAirshipChannel channel)
    {
        return new AirshipApiProvider(channel);
    }

    #region [ API Calls ]

    public DataContracts.ApidListing GetApidListing()
    {
        try
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Get, EndPointApidListing);
            // Blocks the caller until the retrying client finishes. A failure that survives the
            // retries arrives as RetryableHttpClientPelneRexException.
            using var content = ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();

            return Deserialize<DataContracts.ApidListing>(content);
        }
        catch (RetryableHttpClientPelneRexException retryableHttpClientPelneRexException)
        {
            throw HandleUrbanAirshipException(retryableHttpClientPelneRexException);
        }
    }

    public DataContracts.PushReport GetPushReport(string pushId)
    {
        try
        {
            using var request = CreateHttpRequestMessage(
                HttpMethod.Get,
                string.Format(EndPointPushReport, pushId));
            using var content =
                ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();

            return Deserialize<DataContracts.PushReport>(content);
        }
        catch (RetryableHttpClientPelneRexException retryableHttpClientPelneRexException)
        {
            // This call also logs the failure before converting it, which the other two calls do
            // not.
            LoggerHelper.HandleException(retryableHttpClientPelneRexException, "Business Error");
            throw HandleUrbanAirshipException(retryableHttpClientPelneRexException);
        }
    }

    /// <summary>
    /// The content must already be serialized JSON; it is posted unchanged.
    /// </summary>
    public DataContracts.PushResponse PushNotification(string content)
    {
        try
        {
            using var request = CreateHttpRequestMessage(HttpMethod.Post, EndPointPush);
            // StringContent's constructor sets a text/plain type with a UTF-8 charset, and the
            // initializer then replaces it with bare application/json, so the header carries no
            // charset.
            var httpContent = new StringContent(content, Encoding.UTF8)
            {
                Headers =
                {
                    ContentType = new MediaTypeHeaderValue(ContentTypeJson)
                }
            };
            request.Content = httpContent;
            using var responseContent = ClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();

            return Deserialize<DataContracts.PushResponse>(responseContent);
        }
        catch (RetryableHttpClientPelneRexException retryableHttpClientPelneRexException)
        {
            throw HandleUrbanAirshipException(retryableHttpClientPelneRexException);
        }
    }

    #endregion [ API Calls ]

    #region [ Utility Methods ]

    public Uri ApiServiceUrl { get; }

    private static readonly object Locker = new object();

    private string CreateBasicAuthorizationToken()
    {
        return Convert.ToBase64String(
            Encoding.ASCII.GetBytes(
                $"{AppKey}:{AppMasterSecret}"));
    }

    /// <summary>
    /// Buffers the whole reply in memory and reads it as text first, so the raw JSON can be quoted
    /// in the error when Json.NET cannot parse it. Any failure, that one included, is logged and
    /// rethrown.
    /// </summary>
    private static T Deserialize<T>(Stream sourceStream) where T : class
    {
        try
        {
            string json;
            using (var targetStream = new MemoryStream())
            {
                sourceStream.CopyTo(targetStream);

                // Rewinds after the copy; without this, ReadToEnd would start at the end and
                // return an empty string.
                if (targetStream.CanSeek)
                {
                    targetStream.Position = 0;
                }

                using var streamReader = new StreamReader(targetStream);
                json = streamReader.ReadToEnd();
                streamReader.Close();
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch
            {
                throw UrbanAirshipPelneRexException.WithMessage(
                    "Invalid response format received from Airship. "
                    + json);
            }
        }
        catch (Exception exception)
        {
            LoggerHelper.HandleException(exception, "Business Error");
            throw;
        }
    }

    private static Uri BuildRequestUri(Uri apiServiceUrl, string endpoint, string? queryStrings = null)
    {
        var uriBuilder = new UriBuilder(apiServiceUrl);
        // The leading '/' is trimmed so Path.Combine treats the endpoint as relative; a rooted
        // second argument would replace the base path instead of being appended to it.
        uriBuilder.Path = Path.Combine(uriBuilder.Path, endpoint.TrimStart('/'));

        if (!string.IsNullOrWhiteSpace(queryStrings))
        {
            // Replaces any query already present on the base URL.
            uriBuilder.Query = queryStrings;
        }

        return uriBuilder.Uri;
    }

    private static PelneRex.Shared.Exceptions.PelneRexException HandleUrbanAirshipException(RetryableHttpClientPelneRexException exception)
    {
        return
            PelneRex.Shared.Exceptions.PelneRexException.WithMessage(
                HandleError(exception));
    }

    /// <summary>
    /// Builds the message from Airship's error body, adding one labelled line for each field that
    /// is present: for example, ErrorCode 400 gives a status line '400', and Error 'Bad request.'
    /// gives a description line 'Bad request.' followed by the exception message in quotes. It
    /// falls back to the exception's own message when there is no body, when the body parses to
    /// null, or when reading it throws.
    /// </summary>
    private static string HandleError(RetryableHttpClientPelneRexException exception)
    {
        try
        {
            if (exception.Content == null)
            {
                return exception.Message;
            }

            // The body stream is disposed once read, so it cannot be read again after this method.
            using (exception.Content)
            {
                var failureReason =
                    Deserialize<DataContracts.FaultReason>(exception.Content);
                if (failureReason == null)
                {
                    return exception.Message;
                }
                var output = new StringBuilder(128);
                // A missing error_code deserializes as 0, so no status line is written.
                if (failureReason.ErrorCode > 0)
                {
                    output.Append(Plugins.Globalization.Shared.StatusWithColon).Append(" ");
                    output.AppendLine(failureReason.ErrorCode.ToString());
                }
                if (!string.IsNullOrEmpty(failureReason.Error))
                {
                    output.Append(Plugins.Globalization.Shared.DescriptionWithColon).Append(" ");
                    output.AppendLine(
                        $"{(failureReason.Error + string.Empty).TrimEnd('.')}. '{exception.Message}'");
                }
                if (failureReason.Details != null)
                {
                    output.Append(Plugins.Globalization.Shared.DetailsWithColon).Append(" ");
                    output.AppendLine(failureReason.Details.Error);
                }
                return output.ToString();
            }
        }
        catch (Exception e)
        {
            // Errors while building the message are only traced, so the caller still gets a
            // PelneRexException carrying the plain message.
            Trace.TraceError(typeof(AirshipApiProvider).FullName + Environment.NewLine + e);
        }
        return exception.Message;
    }

    #endregion [ Utility Methods ]

    #region [ Routines ]

    /// <summary>
    /// Each call gets a fresh request carrying the Basic token, recomputed from AppKey and
    /// AppMasterSecret.
    /// </summary>
    private HttpRequestMessage CreateHttpRequestMessage(
        HttpMethod method,
        string endpoint,
        string? queryStrings = null)
    {
        //Add Authorization Header
        var request = new HttpRequestMessage(
            method,
            BuildRequestUri(ApiServiceUrl, endpoint, queryStrings));
        request.Headers.Authorization = new AuthenticationHeaderValue(BasicAuthenticationScheme, CreateBasicAuthorizationToken());
        // When VersionSyntax does not parse as a media type, the request goes out with no Accept
        // header rather than failing.
        if (MediaTypeWithQualityHeaderValue.TryParse(
                VersionSyntax,
                out MediaTypeWithQualityHeaderValue? contentType))
        {
            request.Headers.Accept.Add(contentType);
        }
        return request;
    }

    #endregion [ Routines ]
}
