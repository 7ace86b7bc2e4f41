namespace PelneRex.Plugins.Extensions;

using PelneRex.Shared;

using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

/// <summary>
/// Represents an HTTP message handler that can provide logging and execution tracing of HTTP requests and responses.
/// </summary>
/// <remarks>This handler can be used to log HTTP requests and their corresponding responses, allowing for easier debugging and monitoring of HTTP interactions.
/// It utilizes a synchronous locking mechanism to ensure thread safety when accessing shared resources.</remarks>
public class HttpClientLoggingHandler : MessageProcessingHandler, IPluginTrace
{
    /// <summary>
    /// Thread synchronization mechanism.
    /// </summary>
    private static readonly object Locker = new();

    /// <summary>
    /// Default list of obfuscation parameters used to remove confidentiality from the request Uri and response contents.
    /// </summary>
    /// <returns>A default list of obfuscation parameters.</returns>
    internal static string[] DefaultObfuscationParameters
    {
        // A new array on each read, so callers cannot change the shared defaults.
        get =>
        [
            "api_key",
            "api_token_secret",
            "api_token",
            "api_id",
            "key",
            "destination_password",
            "password",
            "access_token",
            "refresh_token",
            "client_secret",
            "code"
        ];
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HttpClientLoggingHandler"/> class.
    /// </summary>
    /// <param name="obfuscationParameters">Request and response parameters to be obfuscated.
    /// The default set of parameters to obfuscate are: api_key, api_token_secret, api_token,
    /// api_id, key, destination_password, password, access_token, refresh_token, client_secret and code</param>
    [System.ComponentModel.Localizable(false)]
    public HttpClientLoggingHandler(string[] obfuscationParameters = null)
        : this(new HttpClientHandler(), obfuscationParameters)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HttpClientLoggingHandler"/> class.
    /// </summary>
    /// <param name="handler">The underlying HTTP message handler that will be used for sending the request and receiving the response.</param>
    /// <param name="obfuscationParameters">Request and response parameters to be obfuscated.
    /// The default set of parameters to obfuscate are: api_key, api_token_secret, api_token,
    /// api_id, key, destination_password, password, access_token, refresh_token, client_secret and code</param>
    public HttpClientLoggingHandler(HttpClientHandler handler, string[] obfuscationParameters = null)
    {
        // Every request is sent through this inner handler, which the logging handler owns.
        InnerHandler = handler;
        TraceEnabled = true;

        // An empty array is treated like null and replaced by the defaults, so masking is never
        // switched off this way.
        if (obfuscationParameters is not null && obfuscationParameters.Any())
        {
            ObfuscationParameters = obfuscationParameters;
        }
        else
        {
            ObfuscationParameters = DefaultObfuscationParameters;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether tracing is enabled for the HTTP client.
    /// </summary>
    public bool TraceEnabled { get; set; }

    /// <summary>
    /// Gets the defines list of parameters that will have their contents obfuscated inside
    /// <see cref="HttpRequestMessage"/> request and <see cref="HttpResponseMessage"/> response
    /// messages to avoid leaking sensitive information to plugin logs.
    /// Plugin developers can override this property.
    /// </summary>
    protected virtual string[] ObfuscationParameters { get; }

    /// <summary>
    /// Processes an HTTP request before it is sent to the server.
    /// </summary>
    /// <param name="request">The HTTP request message to process.</param>
    /// <param name="cancellationToken">A token that can be used to cancel the operation.</param>
    /// <returns>The processed HTTP request message.</returns>
    protected override HttpRequestMessage ProcessRequest(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var stringBuilder = new StringBuilder(128);
        // ContextName is an optional request option used only to prefix the trace header.
        if (request.Options.TryGetValue(new HttpRequestOptionsKey<string>("ContextName"), out var contextName))
        {
            stringBuilder.AppendFormat("{0} Trace HTTP Request", contextName)
                         .AppendLine();
        }
        else
        {
            stringBuilder.Append("Trace HTTP Request")
                         .AppendLine();
        }

        stringBuilder.AppendFormat("Request Endpoint: {0}",
                                   ObfuscateContent(request.RequestUri, this.ObfuscationParameters))
                     .AppendLine();

        stringBuilder.AppendFormat("Request Method: {0}", request.Method)
                     .AppendLine();

        // Only POST and PUT bodies are logged; other methods with content are skipped.
        if (request.Method == HttpMethod.Post || request.Method == HttpMethod.Put)
        {
            if (request.Content is not null)
            {
                // Blocks on the read because ProcessRequest is synchronous; the content is
                // buffered so sending still works afterwards.
                var content = request.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false).GetAwaiter().GetResult();
                stringBuilder.AppendFormat("Request Content: {0}", ObfuscateContent(content));
            }
        }

        // ThreadClientID is process-wide state, so writes are serialized under the shared lock.
        lock (Locker)
        {
            if (request.Options.TryGetValue(new HttpRequestOptionsKey<Guid>("ClientId"), out var clientId))
            {
                // We are in a test class context, which sets an ambient
                // client ID to be used with the PluginLoggerHelper interface.
                // Here we are setting the context client ID so the plugin logger
                // can use it.
                ClientDetails.ThreadClientID = clientId;
            }
        }

        // We want to log this request, but only when the logger is set in TRACE mode.
        PluginLoggerHelper.TraceVerboseInformation(this, stringBuilder.ToString());
        return request;
    }

    /// <summary>
    /// Processes the HTTP response by logging the response details and copying the content to allow multiple reads.
    /// </summary>
    /// <param name="response">The HTTP response message to process.</param>
    /// <param name="cancellationToken">A token to cancel the operation.</param>
    /// <returns>The processed HTTP response message.</returns>
    protected override HttpResponseMessage ProcessResponse(HttpResponseMessage response, CancellationToken cancellationToken)
    {
        // The body is buffered fully in memory, so very large responses cost their full size.
        var memoryStream = new System.IO.MemoryStream();
        // The original stream can be read only once, so it is copied before logging and the copy
        // is given back to the caller.
        response.Content.CopyToAsync(memoryStream).ConfigureAwait(continueOnCapturedContext: false).GetAwaiter().GetResult();
        memoryStream.Position = 0;

        var reader = new System.IO.StreamReader(memoryStream);
        var rawContent = reader.ReadToEnd();

        // Reset the memory stream position so the client can read from the stream multiple times
        memoryStream.Position = 0;

        // Change the content instance for the response
        var originalContent = response.Content;
        response.Content = new StreamContent(memoryStream);
        foreach (var header in originalContent.Headers)
        {
            response.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
        }

        // Responses whose request carries no ClientId option are returned without being traced,
        // unlike requests, which are always traced.
        if (!response.RequestMessage.Options.TryGetValue(new HttpRequestOptionsKey<Guid>("ClientId"), out var clientId))
        {
            return response;
        }

        var stringBuilder = new StringBuilder(128);
        if (response.RequestMessage.Options.TryGetValue(new HttpRequestOptionsKey<string>("ContextName"), out var contextName))
        {
            stringBuilder.AppendFormat("{0} Trace HTTP Response", contextName)
                         .AppendLine();
        }
        else
        {
            stringBuilder.Append("Trace HTTP Response")
                         .AppendLine();
        }

        stringBuilder.AppendFormat("Request Endpoint: {0}",
                                   ObfuscateContent(response.RequestMessage.RequestUri, this.ObfuscationParameters))
                     .AppendLine();

        stringBuilder.AppendFormat("Request Method: {0}", response.RequestMessage.Method)
                     .AppendLine();

        stringBuilder.AppendFormat("Status: {0}", response.StatusCode.ToString())
                     .AppendLine();

        stringBuilder.AppendLine("Response Headers:");
        // Header text is a name: value list, so it is masked only if it parses as JSON or a query
        // string.
        stringBuilder.AppendLine(ObfuscateContent(response.Headers.ToString()));

        if (string.IsNullOrEmpty(rawContent) is false)
        {
            stringBuilder.AppendLine("Raw Content:");
            stringBuilder.AppendLine(ObfuscateContent(rawContent));
        }

        lock (Locker)
        {
            if (response.RequestMessage.Options.TryGetValue(new HttpRequestOptionsKey<Guid>("ClientId"), out var contextClientId))
            {
                // We are in a test class context, which sets an ambient
                // client ID to be used with the PluginLoggerHelper interface.
                // Here we are setting the context client ID so the plugin logger
                // can use it.
                ClientDetails.ThreadClientID = contextClientId;
            }
        }

        // We want to log this request, but only when the logger is set in TRACE mode.
        PluginLoggerHelper.TraceVerboseInformation(this, stringBuilder.ToString());
        return response;
    }

    /// <summary>
    /// Attempts to parse the specified text as JSON and outputs the parsed JSON node if successful.
    /// </summary>
    /// <remarks>This method does not throw exceptions for invalid JSON input. Instead, it returns <see
    /// langword="false"/> and sets <paramref name="json"/> to <see langword="null"/>.</remarks>
    /// <param name="text">The text to be parsed as JSON. Cannot be <see langword="null"/> or empty.</param>
    /// <param name="json">When this method returns, contains the parsed <see cref="JsonNode"/> if parsing succeeds; otherwise, <see
    /// langword="null"/>. This parameter is passed uninitialized.</param>
    /// <returns><see langword="true"/> if the specified text is successfully parsed as JSON; otherwise, <see
    /// langword="false"/>.</returns>
    private static bool IsJsonText(string text, out JsonNode json)
    {
        // Strings parse as JSON only when well formed; a JSON literal such as a number also
        // succeeds and yields a non-object node.
        json = null;
        try
        {
            if (string.IsNullOrWhiteSpace(text) is false)
            {
                json = JsonNode.Parse(text);
                return true;
            }
        }
        catch (Exception)
        {
            // Optimistically trying to at least parse the JSON if that's what it is.
        }

        return false;
    }

    /// <summary>
    /// Keeps the last four characters and stars the rest, for example "secret123" becomes
    /// "*****t123"; values of four characters or fewer are returned unchanged.
    /// </summary>
    private static string ObfuscateText(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return text;
        }

        if (text.Length > 4)
        {
            var staticText = new string('*', text.Length - 4);
            var lastFourDigits = text.Substring(text.Length - 4);

            var obscureText = staticText + lastFourDigits;

            return obscureText;
        }

        return text;
    }

    /// <summary>
    /// Attempts to find the start index of a parameter assignment within the specified content string.
    /// </summary>
    /// <remarks>A parameter is considered assigned if it is preceded by the start of the content, an ampersand ('&amp;')
    /// or a question mark ('?'), and followed by an equal sign ('='). The search is case-insensitive and only returns
    /// the first matching occurrence.</remarks>
    /// <param name="content">The string to search within. Must not be <see langword="null"/> or empty.</param>
    /// <param name="parameter">The name of the parameter to locate in the content. Must not be <see langword="null"/> or empty.</param>
    /// <param name="index">When this method returns, contains the 0-based index of the parameter assignment if found; otherwise,
    /// contains -1.</param>
    /// <returns><see langword="true"/> if the parameter assignment is found within the content; otherwise, <see
    /// langword="false"/>.</returns>
    [System.ComponentModel.Localizable(false)]
    internal static bool TryFindParameterIndex(string content, string parameter, out int index)
    {
        // A match must sit at the start or after & or ?, and be followed by =, so "key" does not
        // match inside "api_key=".
        index = -1;

        if (string.IsNullOrEmpty(content) || string.IsNullOrEmpty(parameter))
        {
            return false;
        }

        var startSearchIndex = 0;

        while (startSearchIndex < content.Length)
        {
            // Case-insensitive, so "API_KEY=" also matches.
            var paramIndex = content.IndexOf(
                parameter,
                startSearchIndex,
                StringComparison.InvariantCultureIgnoreCase);

            if (paramIndex < 0)
            {
                return false; // No more matches
            }

            var hasEqualSignAfter = paramIndex + parameter.Length < content.Length &&
                                    content[paramIndex + parameter.Length] == '=';

            var isValidBoundary = paramIndex == 0 ||
                                  content[paramIndex - 1] == '&' ||
                                  content[paramIndex - 1] == '?';

            if (isValidBoundary && hasEqualSignAfter)
            {
                index = paramIndex;
                return true;
            }

            // Move to the next character after the current match position and try again
            startSearchIndex = paramIndex + 1;
        }

        return false;
    }

    private static void ObfuscateJsonValue(JsonNode json, string parameter)
    {
        // Only top-level properties of a root object are masked; nested objects and arrays are
        // left as they are.
        if (json is not JsonObject jsonObj)
        {
            return;
        }

        // Property lookup follows JsonNode's own name comparison, which is case-sensitive by
        // default.
        if (!jsonObj.TryGetPropertyValue(parameter, out var nodeValue) || nodeValue is not JsonValue jsonValue)
        {
            return;
        }

        // Only string values are masked; numbers and booleans pass through.
        if (!jsonValue.TryGetValue(out string originalValue) || string.IsNullOrEmpty(originalValue))
        {
            return;
        }

        jsonObj[parameter] = ObfuscateText(originalValue);
    }

    /// <summary>
    /// Obfuscates sensitive information and values on a request and/or response content.
    /// </summary>
    /// <param name="content">The HTTP request and response content to be obfuscated.</param>
    /// <returns>A potentially obfuscated string of the HTTP request or response content.</returns>
    [System.ComponentModel.Localizable(false)]
    internal string ObfuscateContent(string content)
    {
        // Any failure returns the content unmasked rather than breaking the request.
        try
        {
            if (string.IsNullOrWhiteSpace(content))
            {
                return content;
            }

            NameValueCollection nameValueCollection = null;
            JsonNode json = null;

            bool? isParsedAsJson = null;

            foreach (var parameter in this.ObfuscationParameters)
            {
                // A quick substring test skips parameters that cannot appear at all.
                if (content.Contains(parameter, StringComparison.InvariantCultureIgnoreCase) is false)
                {
                    continue;
                }

                // JSON parsing is tried at most once and only when a parameter might be present;
                // the result decides between JSON and query-string handling for every parameter.
                if (!(isParsedAsJson ?? (isParsedAsJson = IsJsonText(content, out json)).Value))
                {
                    if (TryFindParameterIndex(content, parameter, out _))
                    {
                        // Parsed lazily and reused, so every matching parameter is masked in the
                        // same collection.
                        nameValueCollection ??= HttpUtility.ParseQueryString(content);

                        var value = nameValueCollection[parameter];
                        if (!string.IsNullOrEmpty(value))
                        {
                            nameValueCollection[parameter] = ObfuscateText(value);
                        }
                    }
                }
                else
                {
                    ObfuscateJsonValue(json, parameter);
                }
            }

            if (nameValueCollection is not null)
            {
                // Rebuilding from the collection re-encodes the whole string, so unrelated values
                // may come out encoded differently from the input.
                content = nameValueCollection.ToString();
            }
            else if (json is not null)
            {
                // Reserializing formats the JSON afresh, so the logged body can differ in layout
                // from the wire body.
                content = json.ToString();
            }
        }
        catch (Exception)
        {
            // Failure to obfuscate leaves the content unchanged.
        }

        return content;
    }

    /// <summary>
    /// Obfuscates specified parameters of a request URI query string.
    /// </summary>
    /// <param name="uri">The request URI to be obfuscated.</param>
    /// <param name="obfuscationParameters">An array of parameters to be obfuscated. The default uri http client logger obfuscates
    /// sensitive information using its own default list of parameters.</param>
    /// <returns>An obfuscated request URI.</returns>
    [System.ComponentModel.Localizable(false)]
    internal static string ObfuscateContent(Uri uri, string[] obfuscationParameters)
    {
        // The query from UriBuilder starts with '?' when present, which is trimmed off below.
        var uriBuilder = new UriBuilder(uri);

        var queryString = uriBuilder.Query;

        // If no query string was found, no need to verify query string parameters
        // Otherwise, if obfuscation parameters is empty or is set to null, no need to continue
        if (string.IsNullOrEmpty(queryString) || obfuscationParameters is null || !obfuscationParameters.Any())
        {
            return uri.ToString();
        }

        queryString = queryString.TrimStart('?');

        foreach (var parameter in obfuscationParameters)
        {
            // Just to avoid writing a regular expression to detect and replace query string parameters,
            // use StringBuilder. This is more efficient because we're always building a string

            if (!TryFindParameterIndex(queryString, parameter, out var parameterIndex))
            {
                continue;
            }
            
            StringBuilder queryStringSb = new(128);

            // Skips the name and the '=' sign, for example "key=abc" gives a start index of 4.
            var paramValueStartIndex = parameterIndex + parameter.Length + 1;

            // Start at the value index
            // Find the ampersand delimiter and build a string with the neatly formatted query string index if found
            for (var queryStringIndex = paramValueStartIndex; queryStringIndex < queryString.Length; queryStringIndex++)
            {
                if (queryString[queryStringIndex] == '&')
                {
                    break;
                }

                queryStringSb.Append(queryString[queryStringIndex]);
            }

            // A parameter with an empty value leaves nothing to mask.
            if (queryStringSb.Length == 0)
            {
                continue;
            }

            var queryStringValue = queryStringSb.ToString();

            // Replaces every occurrence of the value text in the query, not just this parameter's
            // own value.
            queryString = queryString.Replace(queryStringValue, "********");
        }

        // Restore the UriBuilder query string
        uriBuilder.Query = queryString;

        // Rebuilding through Uri normalizes the text, so the logged endpoint can differ slightly
        // from the one sent.
        return uriBuilder.Uri.ToString();
    }
}
