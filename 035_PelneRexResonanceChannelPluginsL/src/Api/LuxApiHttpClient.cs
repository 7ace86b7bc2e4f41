namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Api;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;

/// <summary>
/// The LuxSci REST client the API clients (AuthHttpClient, UserHttpClient) derive from: written from
/// its callers. Each call goes to https://{host}{RequestPath} through the retrying client; the body
/// is the JSON the callers sign (JsonConvert, UTF-8), and the reply is read as a LuxSciResponse.
/// User calls carry the auth code and the HMAC signature of the request as the "credential"
/// cookie (code:signature).
/// </summary>
[Localizable(false)]
public class LuxApiHttpClient : RetryableHttpClient
{
    private const string JsonMediaType = "application/json";

    private readonly string _baseAddress;
    private readonly bool _ignoreNotFoundError;
    private readonly bool _ignoreTooManyRequest;
    private string? _credential;

    /// <summary>
    /// ignoreNotFoundError and ignoreTooManyRequest take 404 and 429 out of the statuses this client
    /// retries by itself (the wrappers handle them); nonIdempotentSend sends with the non-idempotent
    /// retry policy, so a request that may have reached the server is not sent again.
    /// </summary>
    public LuxApiHttpClient(
        string apiHostName,
        int requestTimeout,
        bool ignoreNotFoundError,
        bool ignoreTooManyRequest,
        bool nonIdempotentSend)
        : base("LuxSci", defaultRequestTimeout: requestTimeout > 0 ? TimeSpan.FromSeconds(requestTimeout) : null)
    {
        var host = (apiHostName ?? string.Empty).Trim().TrimEnd('/');
        _baseAddress = host.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                       host.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
            ? host
            : "https://" + host;
        _ignoreNotFoundError = ignoreNotFoundError;
        _ignoreTooManyRequest = ignoreTooManyRequest;
        RequestIdempotency = nonIdempotentSend ? RequestIdempotency.NonIdempotent : RequestIdempotency.Idempotent;
    }

    /// <summary>
    /// The path (and query) of the next request, below the host.
    /// </summary>
    public string RequestPath { get; set; } = string.Empty;

    public ChannelLuxSci? Channel
    {
        get => _channel;
        set
        {
            _channel = value;
            if (value != null)
            {
                TraceEnabled = value.TraceEnabled;
            }
        }
    }

    private ChannelLuxSci? _channel;

    protected override IReadOnlyList<HttpStatusCode> HttpResponseTransientErrorCodes =>
        base.HttpResponseTransientErrorCodes
            .Where(code => !(_ignoreNotFoundError && code == HttpStatusCode.NotFound) &&
                           !(_ignoreTooManyRequest && code == HttpStatusCode.TooManyRequests))
            .ToList();

    /// <summary>
    /// Sets the auth code and the signature that the next requests carry.
    /// </summary>
    protected void SetAuthentication(string authenticationCode, string hmacSignature)
    {
        _credential = authenticationCode + ":" + hmacSignature;
    }

    protected Task<LuxSciResponse> GetDataAsync() => SendAsync(HttpMethod.Get, null);

    protected Task<LuxSciResponse> DeleteDataAsync() => SendAsync(HttpMethod.Delete, null);

    protected Task<LuxSciResponse> PostAsJsonAsync(object body) => SendAsync(HttpMethod.Post, ToJsonContent(body));

    protected Task<LuxSciResponse> PutAsJsonAsync(object body) => SendAsync(HttpMethod.Put, ToJsonContent(body));

    /// <summary>
    /// Posts the stream from its current position; the stream is disposed once the request is done.
    /// </summary>
    protected async Task<LuxSciResponse> PostJsonStreamAsync(MemoryStream jsonStream)
    {
        using (jsonStream)
        {
            var content = new StreamContent(jsonStream);
            content.Headers.ContentType = new MediaTypeHeaderValue(JsonMediaType) { CharSet = "utf-8" };
            return await SendAsync(HttpMethod.Post, content).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// The JSON of the value, UTF-8, in a pooled stream positioned at 0.
    /// </summary>
    public static MemoryStream SerializeToPooledJson(object value)
    {
        var stream = LuxSciHelper.MemoryStreamManager.GetStream(nameof(SerializeToPooledJson));
        var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
        stream.Write(bytes, 0, bytes.Length);
        stream.Position = 0;
        return stream;
    }

    /// <summary>
    /// Reads the JSON of the stream from its start; an empty stream gives the default.
    /// </summary>
    public static T? Deserialize<T>(Stream content)
    {
        if (content.CanSeek)
        {
            content.Position = 0;
        }

        using var reader = new StreamReader(content, Encoding.UTF8, true, 1024, leaveOpen: true);
        var json = reader.ReadToEnd();
        if (content.CanSeek)
        {
            content.Position = 0;
        }

        return string.IsNullOrWhiteSpace(json) ? default : JsonConvert.DeserializeObject<T>(json);
    }

    private static HttpContent ToJsonContent(object body)
    {
        // The same serializer call the wrappers hash for the body digest, so the signed bytes and
        // the sent bytes agree.
        return new StringContent(JsonConvert.SerializeObject(body).Trim(), Encoding.UTF8, JsonMediaType);
    }

    private async Task<LuxSciResponse> SendAsync(HttpMethod method, HttpContent? content)
    {
        using var request = new HttpRequestMessage(method, _baseAddress + RequestPath);
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(JsonMediaType));
        if (!string.IsNullOrEmpty(_credential))
        {
            request.Headers.Add("Cookie", "credential=" + _credential);
        }

        if (content != null)
        {
            request.Content = content;
        }

        var stream = await ProcessRequestAsync(request).ConfigureAwait(false);
        return Deserialize<LuxSciResponse>(stream) ?? new LuxSciResponse();
    }
}
