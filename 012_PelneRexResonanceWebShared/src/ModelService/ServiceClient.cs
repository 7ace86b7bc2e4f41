/*
 * Sends HTTP requests to one service address and returns the response body as a string or as an
 * object deserialized by Newtonsoft. Every absolute address is ServiceAddress with trailing spaces
 * and slashes trimmed, then APIPrefixURI, then the caller's relative uri. The synchronous methods
 * block on GetHttpResponseAsync, which builds the request, adds custom headers, Accept, body and
 * an optional auth token, and sends it on an HttpClient shared by all instances. Any non-success
 * status ends in an InteractionException. Subclasses adjust prefix, tracing, headers,
 * authentication and error handling through the virtual members.
 */
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.ModelService
{

    [Localizable(false)]
    public class ServiceClient
    {
        // should contain the trailing slash
        protected virtual string APIPrefixURI => string.Empty;

        /// <summary>
        /// Only stores the address; nothing is checked or contacted until a request is built from
        /// it.
        /// </summary>
        public ServiceClient(string serviceAddress)
        {
            this.ServiceAddress = serviceAddress;
        }

        /// <summary>
        /// A copy of the address the client was constructed with.
        /// </summary>
        public string ServiceAddress { get; set; }

        /// <summary>
        /// Raw response bodies are traced only when an override returns true and
        /// TraceLogHelper.IsVerbose also holds.
        /// </summary>
        protected virtual bool EnableVerboseTracing => false;

        /// <summary>
        /// Used as the source name in verbose trace entries and as the prefix of traced read
        /// errors.
        /// </summary>
        protected virtual string ServiceType => "Model Service Client";

        /// <summary>
        /// Always asks for JSON through the Accept header; requestMediaType only labels the
        /// outgoing body. The returned string is then deserialized into T.
        /// </summary>
        public T PerformAPIWebRequestJSON<T>(string uri,
            APIRequestVerb verb = APIRequestVerb.Get,
            string messageBody = null,
            MediaType requestMediaType = MediaType.None,
            bool addAuthToken = false,
            bool useAsciiEncoding = false)
        {
            return JsonConvert.DeserializeObject<T>(
                PerformAPIWebRequest(uri, verb, messageBody, MediaType.JSON, requestMediaType, addAuthToken,
                    useAsciiEncoding
                ));
        }

        /// <summary>
        /// Async twin of PerformAPIWebRequestJSON with the same Accept and deserialization rules,
        /// but no thread is blocked while waiting.
        /// </summary>
        public async Task<T> PerformAPIWebRequestJSONAsync<T>(string uri,
            APIRequestVerb verb = APIRequestVerb.Get,
            string messageBody = null,
            MediaType requestMediaType = MediaType.None,
            bool addAuthToken = false,
            bool useAsciiEncoding = false)
        {
            return JsonConvert.DeserializeObject<T>(
                await PerformAPIWebRequestAsync(uri, verb, messageBody, MediaType.JSON, requestMediaType,
                    addAuthToken, useAsciiEncoding
                ));
        }

        public T PerformAPIFileRequestJSON<T>(string uri,
            string fileName,
            Stream fileStream,
            bool addAuthToken = false)
        {
            // Disposing the multipart content at the end of this block also disposes fileStream
            // through its StreamContent, so the caller's stream is not readable afterwards.
            using (var content = new MultipartFormDataContent())
            {
                var fileContent = new StreamContent(fileStream);
                fileContent.Headers.Add("Content-Type", "application/octet-stream");
                fileContent.Headers.Add("Content-Disposition", $"form-data; name=\"file\"; filename=\"{fileName}\"");
                // Sends the stream as one octet-stream form-data part named file, with fileName as
                // its filename.
                content.Add(fileContent, "file", fileName);

                var response = GetHttpResponse(
                    uri, APIRequestVerb.Post, content,
                    MediaType.JSON, MediaType.Form, addAuthToken
                );

                if (response.IsSuccessStatusCode)
                {
                    // Task.Run moves the read onto the thread pool, so blocking on Result does not
                    // wait on the caller's synchronization context.
                    using (var responseStream = Task.Run(() => response.Content.ReadAsStreamAsync()).Result)
                    {
                        return JsonConvert.DeserializeObject<T>(new StreamReader(responseStream).ReadToEnd());
                    }
                }

                // HandleNonSuccessResponse throws for every status it receives, so a failed upload
                // reaches the caller as an exception, not as default(T).
                HandleNonSuccessResponse(response, MediaType.JSON);
                return default(T);
            }
        }

        public string PerformAPIWebRequest(string uri, APIRequestVerb verb = APIRequestVerb.Get,
            string messageBody = null, MediaType acceptHeader = MediaType.None, MediaType requestMediaType = MediaType.None,
            bool addAuthToken = false, bool useAsciiEncoding = false)
        {
            // Passes the relative uri, since GetHttpResponse prepends ServiceAddress and
            // APIPrefixURI. A body given with Get, Delete or Head is dropped by
            // ConvertMessageBodyStringToContent.
            var response = GetHttpResponse(uri, verb,
                ConvertMessageBodyStringToContent(verb, messageBody, requestMediaType, useAsciiEncoding), acceptHeader, requestMediaType, addAuthToken);

            if (response.IsSuccessStatusCode)
            {
                using (var responseStream = Task.Run(() => response.Content.ReadAsStreamAsync()).Result)
                {
                    using (var reader = new StreamReader(responseStream))
                    {
                        var ret = reader.ReadToEnd();
                        if (EnableVerboseTracing && TraceLogHelper.IsVerbose)
                        {
                            TraceLogHelper.SendVerboseEntry(string.Empty, ServiceType, string.Empty, ret, RealtimeLogCategory.Shared);
                        }
                        return ret;
                    }
                }
            }

            // As with the upload path, failures surface as exceptions thrown here, so a null
            // result is not how callers see an error.
            HandleNonSuccessResponse(response, acceptHeader);
            return null;
        }

        /// <summary>
        /// Returns the static SharedHttpClient by default, so every ServiceClient and subclass
        /// reuses one client; per-request headers go on the HttpRequestMessage, which leaves the
        /// shared instance unchanged.
        /// </summary>
        protected virtual HttpClient GetHttpClient()
        {
            return SharedHttpClient;
        }

        /// <summary>
        /// Created once for the type and handed to every instance by GetHttpClient.
        /// </summary>
        private static readonly HttpClient SharedHttpClient = new HttpClient();

        public async Task<string> PerformAPIWebRequestAsync(string uri, APIRequestVerb verb = APIRequestVerb.Get,
            string messageBody = null, MediaType acceptHeader = MediaType.None,
            MediaType requestMediaType = MediaType.None, bool addAuthToken = false,
            bool useAsciiEncoding = false)
        {
            var fullUri = ServiceAddress.TrimEnd(' ', '/') + APIPrefixURI + uri;

            // Passes no query parameters and ignoreException false, so send errors propagate;
            // unlike the synchronous method, this path writes no verbose body trace.
            var response = await GetHttpResponseAsync(
                fullUri, verb,
                ConvertMessageBodyStringToContent(verb, messageBody, requestMediaType, useAsciiEncoding),
                acceptHeader, null, false, addAuthToken
            ).ConfigureAwait(continueOnCapturedContext: false);
            if (response.IsSuccessStatusCode)
            {
                using (var responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(continueOnCapturedContext: false))
                using (var reader = new StreamReader(responseStream))
                {
                    return reader.ReadToEnd();
                }
            }

            HandleNonSuccessResponse(response, acceptHeader);
            return null;
        }

        /// <summary>
        /// Hook run by HandleErrorResponse before the default exception is built, for statuses
        /// other than 503 and 404; an override may throw its own exception instead.
        /// </summary>
        protected virtual void CustomHandleNonSuccessResponse(HttpResponseMessage response)
        {
        }

        /// <summary>
        /// Throws on every path: 503 gives "Service unavailable", extended with the body only when
        /// Text was accepted; 404 gives a fixed not-found message; any other status gets the
        /// exception built by HandleErrorResponse.
        /// </summary>
        private void HandleNonSuccessResponse(HttpResponseMessage response, MediaType acceptHeader = MediaType.None)
        {
            if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
            {
                string message = "Service unavailable";
                // The body is read for the message only for Text responses; a JSON caller gets the
                // bare message.
                if (acceptHeader == MediaType.Text)
                {
                    try
                    {
                        using (var responseStream = Task.Run(() => response.Content.ReadAsStreamAsync()).Result)
                        {
                            using (var reader = new StreamReader(responseStream))
                            {
                                var ret = reader.ReadToEnd();
                                if (EnableVerboseTracing && TraceLogHelper.IsVerbose)
                                {
                                    TraceLogHelper.SendVerboseEntry(string.Empty, ServiceType, string.Empty, ret, RealtimeLogCategory.Shared);
                                }
                                // Example: body "maintenance" yields "Service unavailable.
                                // maintenance"; a blank body leaves the message unchanged.
                                if (!string.IsNullOrWhiteSpace(ret))
                                {
                                    message = $"{message}. {ret}";
                                }
                            }
                        }

                    }
                    catch (Exception rex)
                    {
                        // A failure while reading the body is only traced, so the 503 still
                        // surfaces as the InteractionException below.
                        Trace.TraceError($"{ServiceType}.{nameof(PerformAPIWebRequest)}{Environment.NewLine}{rex}");
                    }
                }

                throw new InteractionException(message);
            }

            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new InteractionException("The resource was not found");
            }

            throw HandleErrorResponse(response);
        }

        /// <summary>
        /// Synchronous entry used by PerformAPIWebRequest and PerformAPIFileRequestJSON: it builds
        /// the absolute uri, then blocks on GetHttpResponseAsync with no query parameters and with
        /// exceptions rethrown.
        /// </summary>
        public HttpResponseMessage GetHttpResponse(string uri, APIRequestVerb verb, HttpContent messageBody,
            MediaType acceptHeader = MediaType.None, MediaType requestMediaType = MediaType.None,
            bool addAuthToken = false)
        {
            var fullUri = ServiceAddress.TrimEnd(' ', '/') + APIPrefixURI + uri;

            return Task.Run<HttpResponseMessage>(() => GetHttpResponseAsync(fullUri, verb, messageBody, acceptHeader, null, false, addAuthToken)).Result;
        }

        // tacks on an auth token in the Authorization request header
        // this is a default implementation; other means may be used as necessary
        protected virtual bool AddAuthToken(HttpRequestMessage request)
        {
            // Returning true means no token fetch happens; an override returns false to make
            // GetHttpResponseAsync call AuthenticationURI before sending.
            return true;
        }

        // uris are needed for authentication/s in order to use an additional token on requests where appropriate
        protected virtual string AuthenticationURI => string.Empty;

        // body information needs to be provided by subclasses
        protected virtual string GetAuthenticationBody()
        {
            // An empty string still goes out as a zero-byte POST body on the token request, since
            // only null makes ConvertMessageBodyStringToContent return no content.
            return string.Empty;
        }

        // parses and sets security token needed for additional access
        protected virtual void ParseSetAuthToken(HttpRequestMessage request, string respBody)
        {
        }

        /// <summary>
        /// Maps Text, JSON and XML to MIME strings; None, Form and any other value give an empty
        /// string, which ConvertMessageBodyStringToContent treats as no content type.
        /// </summary>
        protected string GetMediaString(MediaType mediaType)
        {
            switch (mediaType)
            {
                case MediaType.Text:
                    return "text/plain";

                case MediaType.JSON:
                    return "application/json";

                case MediaType.XML:
                    return "application/xml";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds a body only for POST and PUT. POST sends the encoded bytes with a Content-Type
        /// header only when a media string exists; PUT uses StringContent, which falls back to
        /// text/plain when the media type is null. Other verbs get null.
        /// </summary>
        public HttpContent ConvertMessageBodyStringToContent(APIRequestVerb verb, string messageBody, MediaType requestMediaType, bool useAscii = false)
        {
            try
            {
                // A null body yields null, so the request goes out with no content.
                if (messageBody == null)
                {
                    return null;
                }

                var mediaTypeString = string.Empty;
                if (requestMediaType != MediaType.None)
                {
                    mediaTypeString = GetMediaString(requestMediaType);
                }

                var encoding = Encoding.UTF8;
                // ASCII replaces each non-ASCII character with a question mark, so such text does
                // not survive this option.
                if (useAscii)
                {
                    encoding = Encoding.ASCII;
                }

                switch (verb)
                {
                    case APIRequestVerb.Post:
                        var byteContent = new ByteArrayContent(encoding.GetBytes(messageBody));
                        if (!string.IsNullOrEmpty(mediaTypeString))
                        {
                            byteContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mediaTypeString);
                        }
                        return byteContent;

                    case APIRequestVerb.Put:
                        return new StringContent(messageBody, encoding, string.IsNullOrEmpty(mediaTypeString) ? null : mediaTypeString);

                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// this is an asynchronous API call for internal use only. these calls are likely to hang if not called asynchronously.
        /// </summary>
        public async Task<HttpResponseMessage> GetHttpResponseAsync(string uri, APIRequestVerb verb,
            HttpContent messageBody, MediaType acceptHeader, System.Collections.Specialized.NameValueCollection urlParameters,
            bool ignoreException, bool addAuthToken)
        {
            // Stays null if SendAsync throws, and that null is what the ignoreException path
            // returns.
            HttpResponseMessage response = null;

            try
            {
                var client = GetHttpClient();

                // Query parameters are appended through QueryHelpers, which URL-encodes each key
                // and value; the callers in this class pass null here.
                if (urlParameters != null && urlParameters.Count > 0)
                {
                    var actualUrlParams = new Dictionary<string, string>();

                    foreach (var key in urlParameters.Keys)
                    {
                        actualUrlParams.Add((string)key, urlParameters[(string)key]);
                    }

                    uri = QueryHelpers.AddQueryString(uri, actualUrlParams);
                }

                // Get is the fallback both for APIRequestVerb.Get and for any verb not listed
                // below.
                var method = HttpMethod.Get;
                switch (verb)
                {
                    case APIRequestVerb.Post:
                        method = HttpMethod.Post;
                        break;

                    case APIRequestVerb.Put:
                        method = HttpMethod.Put;
                        break;

                    case APIRequestVerb.Delete:
                        method = HttpMethod.Delete;
                        break;

                    case APIRequestVerb.Head:
                        method = HttpMethod.Head;
                        break;
                    default:
                        break;
                }

                var request = new HttpRequestMessage(method, uri);

                // Subclass headers go on each request rather than on the shared client, so they
                // stay per request.
                AddCustomHeaders(request);

                if (acceptHeader != MediaType.None)
                {
                    request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(GetMediaString(acceptHeader)));
                }

                if (messageBody != null)
                {
                    request.Content = messageBody;
                }

                // Auth runs after headers and body are set, so AddAuthToken and ParseSetAuthToken
                // see the finished request.
                if (addAuthToken)
                {
                    if (!AddAuthToken(request))
                    {
                        // Token fetch: a synchronous JSON POST of GetAuthenticationBody to
                        // AuthenticationURI with addAuthToken false, so it does not recurse; the
                        // returned body goes to ParseSetAuthToken for attaching the token to this
                        // request.
                        ParseSetAuthToken(request, PerformAPIWebRequest(AuthenticationURI,
                            APIRequestVerb.Post, GetAuthenticationBody(), MediaType.JSON, MediaType.JSON
                        ));
                    }
                }

                response = await client.SendAsync(request).ConfigureAwait(false);

                return response;
            }
            catch (Exception)
            {
                // With ignoreException true the error is swallowed and the caller receives
                // whatever response was set, which is null when the send itself failed.
                if (!ignoreException)
                {
                    throw;
                }

                // otherwise will return a blank message, may break things
                return response;
            }
        }

        /// <summary>
        /// Hook called once per request, before the Accept header, body and auth token are added.
        /// </summary>
        protected virtual void AddCustomHeaders(HttpRequestMessage request)
        {
        }

        /// <summary>
        /// Builds the exception rather than throwing it. The default message is the reason phrase;
        /// for 400 the body is parsed as JSON and turned into line-separated messages.
        /// </summary>
        private Exception HandleErrorResponse(HttpResponseMessage response)
        {
            CustomHandleNonSuccessResponse(response);

            // check to see if there was an error in the response
            var ex = new InteractionException(response.ReasonPhrase);

            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var strBuilder = new StringBuilder(256);

                // Task.Run again keeps the blocking Result off the caller's synchronization
                // context.
                var exMessage = Task.Run(() => response.Content.ReadAsStringAsync()).Result;

                if (EnableVerboseTracing && TraceLogHelper.IsVerbose)
                {
                    TraceLogHelper.SendVerboseEntry(string.Empty, ServiceType, string.Empty, exMessage, RealtimeLogCategory.Shared);
                }

                // trivial object used to deserialize into (definition on right side is only needed for type definition)
                var exResponse = new { message = "", ModelState = new Dictionary<string, string[]>() };
                var objException = JsonConvert.DeserializeAnonymousType(exMessage, exResponse);

                // parse if ModelState is present
                if (objException.ModelState != null)
                {
                    // Each ModelState entry becomes one line of its messages joined by ". ",
                    // without its key: {"name":["Required","Too long"]} gives "Required. Too
                    // long".
                    foreach (var errorText in objException.ModelState.Select(kvp => string.Join(". ", kvp.Value)))
                    {
                        strBuilder.AppendLine(errorText);
                    }
                }
                else
                {
                    // no modelstate; output KVP
                    var serialerr = JsonConvert.DeserializeObject<Dictionary<string, object>>(exMessage);
                    // Without ModelState, every top-level property becomes a "key: value" line;
                    // {"message":"Bad id"} gives "message: Bad id".
                    foreach (var kvp in serialerr)
                    {
                        strBuilder.AppendFormat("{0}: {1}", kvp.Key, kvp.Value);
                        strBuilder.AppendLine();
                    }
                }

                // Trailing line breaks left by AppendLine are trimmed, so the message ends at its
                // last text.
                ex = new InteractionException(strBuilder.ToString().TrimEnd('\n', '\r'));
            }

            return ex;
        }
    }
}
