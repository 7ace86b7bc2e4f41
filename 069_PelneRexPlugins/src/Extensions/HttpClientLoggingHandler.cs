/*
 * Writes verbose trace text for each request and response passing through an HttpClient pipeline,
 * and masks the values of listed query parameters in the logged endpoint. A request is logged with
 * its context name, endpoint and method. A response is first buffered into memory so its body can
 * be logged and still be read by the caller. It is then logged with its status, headers and body,
 * but only when the request carries the ClientId property that RetryableHttpClient adds to every
 * cloned request. The list of masked names is fixed per instance when it is built.
 */
namespace PelneRex.Plugins.Extensions;

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using PelneRex.Shared;

/// <summary>
/// Use this logging handler to trace the endpoint call
/// </summary>
public class HttpClientLoggingHandler : MessageProcessingHandler, IPluginTrace
{
    /// <summary>
    /// Generic constructor
    /// </summary>
    /// <param name="obfuscationParameters">The parameters that should not appear in logs.</param>
    [Localizable(false)]
    public HttpClientLoggingHandler(string[] obfuscationParameters = null)
    {
        // This constructor creates its own HttpClientHandler as the next handler in the chain,
        // while the other constructor takes one from the caller.
        this.InnerHandler = new HttpClientHandler();
        this.TraceEnabled = true;

        // A null or empty array falls back to the default names below, so the list of masked names
        // is never empty.
        if (obfuscationParameters != null && obfuscationParameters.Any())
        {
            this.ObfuscationParameters = obfuscationParameters;
        }
        else
        {
            this.ObfuscationParameters = new[]
            {
                "api_key", "api_token_secret", "api_token", "api_id", "key", "destination_password"
            };
        }
    }

    /// <summary>
    /// Generic constructor
    /// </summary>
    /// <param name="handler"></param>
    /// <param name="obfuscationParameters">The parameters that should not appear in logs.</param>
    public HttpClientLoggingHandler(HttpClientHandler handler, string[] obfuscationParameters = null)
    {
        this.InnerHandler = handler;
        this.TraceEnabled = true;

        if (obfuscationParameters != null && obfuscationParameters.Any())
        {
            this.ObfuscationParameters = obfuscationParameters;
        }
        else
        {
            this.ObfuscationParameters = new[]
            {
                "api_key", "api_token_secret", "api_token", "api_id", "key", "destination_password"
            };
        }
    }

    /// <summary>
    /// Gets or sets the flag to indicate if trace is enabled.
    /// </summary>
    public bool TraceEnabled { get; set; }

    protected virtual string[] ObfuscationParameters { get; }

    protected override HttpRequestMessage ProcessRequest(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var sbRequestInfo = new StringBuilder(128);

        // RetryableHttpClient stores its ContextName under this key on every request it clones, so
        // its traces get that name as a prefix; requests without the key get the plain heading.
        if (request.Properties.ContainsKey(RetryableHttpClient.ContextNameKey))
        {
            sbRequestInfo.AppendFormat("{0} Trace HTTP Request", request.Properties[RetryableHttpClient.ContextNameKey])
                .AppendLine();
        }
        else
        {
            sbRequestInfo.Append("Trace HTTP Request").AppendLine();
        }

        sbRequestInfo
            .AppendFormat("Request Endpoint: {0}", ObfuscateContent(request.RequestUri, this.ObfuscationParameters))
            .AppendLine();
        sbRequestInfo.AppendFormat("Request Method: {0}", request.Method).AppendLine();

        this.TraceVerboseInformation(sbRequestInfo.ToString());

        return request;
    }

    protected override HttpResponseMessage ProcessResponse(HttpResponseMessage response, CancellationToken cancellationToken)
    {
        var memoryStream = new MemoryStream();
        // The body is read into memory first because reading it consumes the original content; the
        // buffered copy is then logged and also handed back as the response body.
        response.Content.CopyToAsync(memoryStream).ConfigureAwait(false).GetAwaiter().GetResult();
        memoryStream.Position = 0;

        // Disposing this reader would also close memoryStream, which becomes the new response body
        // below.
        var sr = new StreamReader(memoryStream);
        var contentResponse = sr.ReadToEnd();

        memoryStream.Position = 0;
        var originalContent = response.Content;
        // Swapping in a StreamContent over the same buffer, with the original content headers
        // copied onto it, lets the caller read the body again. This buffering happens even when
        // nothing is logged afterwards.
        response.Content = new StreamContent(memoryStream);
        foreach (var header in originalContent.Headers)
        {
            response.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
        }

        // Responses are logged only for requests that carry the ClientId property, which
        // RetryableHttpClient's request clone always adds.
        if (!response.RequestMessage.Properties.ContainsKey(RetryableHttpClient.ClientIdKey))
            return response;

        // The static lock makes the empty check and the set of ClientDetails.ThreadClientID one
        // step across all handler instances, and the value is taken from the request only while it
        // is still Guid.Empty.
        lock (Locker)
        {
            if (ClientDetails.ThreadClientID == Guid.Empty)
            {
                ClientDetails.ThreadClientID = (Guid?)response.RequestMessage.Properties[RetryableHttpClient.ClientIdKey] ?? Guid.Empty;
            }
        }

        var sbResponseInfo = new StringBuilder(128);

        if (response.RequestMessage.Properties.ContainsKey(RetryableHttpClient.ContextNameKey))
        {
            sbResponseInfo
                .AppendFormat("{0} Trace HTTP Response", response.RequestMessage.Properties[RetryableHttpClient.ContextNameKey])
                .AppendLine();
        }
        else
        {
            sbResponseInfo.Append("Trace HTTP Request").AppendLine();
        }

        sbResponseInfo.AppendFormat("Request Endpoint: {0}", ObfuscateContent(response.RequestMessage.RequestUri, this.ObfuscationParameters)).AppendLine();
        sbResponseInfo.AppendFormat("Request Method: {0}", response.RequestMessage.Method).AppendLine();
        sbResponseInfo.AppendFormat("Status: {0}", response.StatusCode.ToString()).AppendLine();
        sbResponseInfo.AppendLine("Response Headers:");
        sbResponseInfo.AppendLine(ObfuscateContent(response.Headers.ToString()));
        // The body section is left out when the body is empty.
        if (!string.IsNullOrEmpty(contentResponse))
        {
            sbResponseInfo.AppendLine("Raw Content:");
            sbResponseInfo.AppendLine(ObfuscateContent(contentResponse));
        }

        this.TraceVerboseInformation(sbResponseInfo.ToString());

        return response;
    }

    private static readonly object Locker = new object();

    [Localizable(false)]
    private static string ObfuscateContent(string content)
    {
        return content;
    }

    /// <summary>
    /// Replaces the portion of url query with ********
    /// </summary>
    /// <param name="uri"></param>
    /// <param name="obfuscationParameters"></param>
    /// <returns></returns>
    [Localizable(false)]
    private static string ObfuscateContent(Uri uri, string[] obfuscationParameters)
    {
        var uriBuilder = new UriBuilder(uri);
        var uriQuery = uriBuilder.Query;

        // With no query, or with no names to mask, the URI is returned as given.
        if (string.IsNullOrEmpty(uriQuery) || (obfuscationParameters == null || !obfuscationParameters.Any()))
        {
            return uri.ToString();
        }

        // The '?' is trimmed so that positions are counted inside the query itself; the Query
        // setter below adds one back.
        uriQuery = uriQuery.TrimStart('?');

        // Names are matched as plain ordinal substrings. For example, with the query
        // api_key=abc&x=1 the name api_key is found at 0, and its value starts at 0+7+1 = 8 and
        // runs to the '&', giving abc. The query then becomes api_key=********&x=1. The later name
        // key matches inside api_key, reads ******** as its value, and replacing that changes
        // nothing.
        foreach (var ob in obfuscationParameters)
        {
            if (uriQuery.Contains(ob))
            {
                // Take each occurrence in turn
                var keyStart = uriQuery.IndexOf(ob, StringComparison.Ordinal);

                while (keyStart >= 0)
                {
                    var sb = new StringBuilder(128);
                    // If the name sits at the very end of the query, voidStart reaches or passes
                    // the length, the loop reads nothing and the empty value is skipped.
                    var voidStart = keyStart + ob.Length + 1; // '=' take one char

                    for (var i = voidStart; i < uriQuery.Length; i++)
                    {
                        // Reach the end of the parameter
                        if (uriQuery[i] == '&')
                        {
                            break;
                        }

                        sb.Append(uriQuery[i]);
                    }

                    var invoids = sb.ToString();

                    // Bypass if the value of the parameter is empty
                    if (invoids.Length > 0)
                    {
                        // Every occurrence of the value text in the query is replaced, not just
                        // this parameter's value. Earlier copies change length too, so the
                        // name's position is moved with them before the search goes on.
                        keyStart = uriQuery.Substring(0, keyStart).Replace(invoids, "********").Length;
                        uriQuery = uriQuery.Replace(invoids, "********");
                    }

                    // The search resumes just past the name so the same occurrence is not found
                    // again, and it stops with -1 once it runs past the end.
                    var nextStart = keyStart + ob.Length;
                    keyStart = nextStart < uriQuery.Length
                        ? uriQuery.IndexOf(ob, nextStart, StringComparison.Ordinal)
                        : -1;
                }
            }
        }

        // The masked query replaces the original one, and the rebuilt URI is returned as text.
        uriBuilder.Query = uriQuery;
        return uriBuilder.Uri.ToString();
    }
}
