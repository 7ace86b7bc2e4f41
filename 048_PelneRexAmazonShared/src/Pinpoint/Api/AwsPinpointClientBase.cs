/*
 * Builds and signs AWS requests for the concrete service clients, which supply the service name,
 * API version and host template. CreateHttpRequestMessage resolves the address, attaches the
 * content and extra headers, and then signs the finished request with Signature Version 4, using
 * credentials read from the channel at construction. Callers send the request through
 * ProcessRequestAsync. They then read the answer themselves or pass a list answer to
 * HandleHttpResult, and they turn a failed call into a service error with HandleError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Amazon.Shared.Pinpoint.Api
{
    /// <summary>
    /// An HTTP client of an AWS service API for a Pinpoint channel: requests go to the channel's
    /// ServiceURL, or else to the service's address in the channel's region, signed with the
    /// channel's access key (Signature Version 4), with the retries of RetryableHttpClient.
    /// </summary>
    public abstract class AwsPinpointClientBase : RetryableHttpClient
    {
        public const string DefaultContentType = "application/json";

        private readonly string _accessKey;
        private readonly string _secretKey;
        private readonly string _serviceUrl;

        protected AwsPinpointClientBase(ChannelBase channel) : base(channel)
        {
            // A channel that is not an IChannelAmazonPinpoint leaves the credentials, the service
            // address and Region null.
            if (channel is IChannelAmazonPinpoint awsChannel)
            {
                _accessKey = awsChannel.AccessKey;
                // The secret is held decrypted because Sign needs the plain text to derive the
                // signing key.
                _secretKey = awsChannel.SecretKey?.GetDecryptedPassword();
                _serviceUrl = awsChannel.ServiceURL;
                awsChannel.Region.RetrieveRegionEndpointDetails(out var region, out _);
                Region = region;
            }
        }

        public abstract string AwsSdkApiVersion { get; }

        public abstract string ServiceName { get; }

        protected abstract string HostAddressTemplate { get; }

        protected string Region { get; }

        /// <summary>
        /// The region the request's signature is scoped to.
        /// </summary>
        protected virtual string SigningRegion => Region;

        protected Uri BaseAddress => new Uri(string.IsNullOrWhiteSpace(_serviceUrl)
            ? HostAddressTemplate.Replace("{region}", Region)
            : _serviceUrl);

        protected HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, string path, string queryParameters, string contentType,
            HttpContent content = null, IDictionary<string, string> headers = null)
        {
            var builder = new UriBuilder(BaseAddress)
            {
                Path = BaseAddress.AbsolutePath.TrimEnd('/') + path,
                Query = queryParameters ?? string.Empty
            };
            var request = new HttpRequestMessage(method, builder.Uri) { Content = content };
            // Without content no Content-Type header is set, and Sign receives null, so the
            // content type argument is then neither sent nor signed.
            if (content != null)
            {
                content.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
            }

            foreach (var header in headers ?? new Dictionary<string, string>())
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            // The body is read as text because its SHA-256 hash goes into the signature. A request
            // without content hashes the empty string.
            var payload = content == null ? string.Empty : content.ReadAsStringAsync().GetAwaiter().GetResult();
            // Signing has to come last, because the signature covers the content type and the
            // extra headers. A single UtcNow value keeps X-Amz-Date and the credential scope on
            // the same moment.
            Sign(request, content == null ? null : contentType, payload, headers, DateTime.UtcNow);
            return request;
        }

        private void Sign(HttpRequestMessage request, string contentType, string payload, IDictionary<string, string> headers, DateTime now)
        {
            var amzDate = now.ToString("yyyyMMdd'T'HHmmss'Z'");
            var dateStamp = now.ToString("yyyyMMdd");
            request.Headers.TryAddWithoutValidation("X-Amz-Date", amzDate);

            // Canonical headers are sorted ordinally by lowercase name and always include host and
            // x-amz-date. Each extra header is added lowercased with its value trimmed, and a
            // later duplicate name overwrites an earlier one.
            var canonicalHeaders = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["host"] = request.RequestUri.Authority,
                ["x-amz-date"] = amzDate
            };
            if (contentType != null)
            {
                canonicalHeaders["content-type"] = contentType;
            }

            foreach (var header in headers ?? new Dictionary<string, string>())
            {
                canonicalHeaders[header.Key.ToLowerInvariant()] = header.Value.Trim();
            }

            var signedHeaders = string.Join(";", canonicalHeaders.Keys);
            // Each query name and value is decoded, re-escaped, and then sorted as a pair, so
            // Version=v&Action=GetRole becomes Action=GetRole&Version=v. A part with no = gets an
            // empty value.
            var query = string.Join("&", request.RequestUri.Query.TrimStart('?')
                .Split('&', StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split('=', 2))
                .Select(p => Uri.EscapeDataString(Uri.UnescapeDataString(p[0])) + "=" + Uri.EscapeDataString(Uri.UnescapeDataString(p.Length > 1 ? p[1] : string.Empty)))
                .OrderBy(p => p, StringComparer.Ordinal));
            var canonicalRequest = string.Join("\n",
                request.Method.Method,
                request.RequestUri.AbsolutePath,
                query,
                string.Concat(canonicalHeaders.Select(h => h.Key + ":" + h.Value + "\n")),
                signedHeaders,
                Hex(SHA256.HashData(Encoding.UTF8.GetBytes(payload))));

            // The scope binds the signature to the day, SigningRegion and service, so overriding
            // SigningRegion changes both the scope and the key derivation.
            var scope = $"{dateStamp}/{SigningRegion}/{ServiceName}/aws4_request";
            var stringToSign = "AWS4-HMAC-SHA256\n" + amzDate + "\n" + scope + "\n" + Hex(SHA256.HashData(Encoding.UTF8.GetBytes(canonicalRequest)));

            // The key starts as AWS4 plus the secret and is then HMAC-ed in turn with the date,
            // region, service and aws4_request.
            var key = Encoding.UTF8.GetBytes("AWS4" + _secretKey);
            foreach (var part in new[] { dateStamp, SigningRegion, ServiceName, "aws4_request" })
            {
                key = HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(part));
            }

            var signature = Hex(HMACSHA256.HashData(key, Encoding.UTF8.GetBytes(stringToSign)));
            request.Headers.TryAddWithoutValidation("Authorization",
                $"AWS4-HMAC-SHA256 Credential={_accessKey}/{scope}, SignedHeaders={signedHeaders}, Signature={signature}");
        }

        private static string Hex(byte[] bytes) => Convert.ToHexString(bytes).ToLowerInvariant();

        /// <summary>
        /// Reads one page of a list answer.
        /// </summary>
        protected PinpointPagedResult<T> HandleHttpResult<T>(Task<Stream> response)
        {
            // Blocks until the response is ready. A body that deserializes to null yields an empty
            // page rather than null.
            using (var stream = response.ConfigureAwait(false).GetAwaiter().GetResult())
            using (var reader = new StreamReader(stream))
            {
                return JsonConvert.DeserializeObject<PinpointPagedResult<T>>(reader.ReadToEnd()) ?? new PinpointPagedResult<T>();
            }
        }

        /// <summary>
        /// The service's refusal as an exception carrying its status and the message of its answer.
        /// </summary>
        protected Exception HandleError(RetryableHttpClientPelneRexException exception)
        {
            // The message is chosen in this order: the JSON Message or message field, then a body
            // that is not JSON unless it is blank, then the exception's own message. For example,
            // sms-voice with status 400 and {"message":"Bad"} gives sms-voice request failed
            // (400): Bad.
            var message = exception.Message;
            if (exception.Content != null)
            {
                var body = new StreamReader(exception.Content).ReadToEnd();
                try
                {
                    var error = JObject.Parse(body);
                    message = (string)(error["Message"] ?? error["message"]) ?? message;
                }
                catch (JsonException)
                {
                    message = string.IsNullOrWhiteSpace(body) ? message : body;
                }
            }

            return new AmazonPinpointPelneRexException($"{ServiceName} request failed ({(int)exception.StatusCode}): {message}", exception);
        }
    }
}
