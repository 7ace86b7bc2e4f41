/*
 * Builds verbose trace text for HTTP requests and responses on a channel and sends it through
 * PluginLoggerHelper. Nothing happens unless the channel is non-null and TraceEnabled is true. The
 * public extension methods read the request or response, optionally turn a response body stream
 * into text, and hand the parts to private formatters. The formatters write name, label, endpoint
 * and method, plus status and headers for responses. Both public methods catch every exception and
 * pass it to LoggerHelper, so tracing never throws to their callers.
 */
using PelneRex.Plugins.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace PelneRex.Plugins.Extensions;

public static class TraceLogExtension
{
    public static void TraceVerboseInformationHttpRequest(this ChannelBase channel, HttpWebRequest httpRequest, string content = "")
    {
        try
        {
            // The null-conditional comparison treats a null channel the same as tracing switched
            // off.
            if (channel?.TraceEnabled != true)
            {
                return;
            }
            // The body is logged from the content argument only, never read from the request
            // itself.
            LogHttpRequest(channel, httpRequest.RequestUri, new HttpMethod(httpRequest.Method), content);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    public static void TraceVerboseInformationHttpResponse(this ChannelBase channel, HttpWebResponse httpResponse, Stream streamContent = null)
    {
        try
        {
            if (channel?.TraceEnabled != true)
            {
                return;
            }

            // Without a stream, an empty body is passed, so the response log has no Raw Content
            // section.
            if (streamContent == null)
            {
                LogHttpResponse(channel, httpResponse.ResponseUri, new HttpMethod(httpResponse.Method), httpResponse.StatusDescription, httpResponse.Headers?.ToString(), string.Empty);
            }
            else
            {
                string content;

                // The body is copied into memory and read as text there, so the log gets a string
                // without the reader working on the caller's stream directly.
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    StreamHelper.CopyStream(streamContent, memoryStream);

                    using (StreamReader reader = new StreamReader(memoryStream))
                    {
                        content = reader.ReadToEnd();
                    }

                    // Rewinding lets the caller read the body again after tracing, but a
                    // non-seekable stream is not rewound.
                    if (streamContent.CanSeek)
                    {
                        streamContent.Position = 0;
                    }
                }

                LogHttpResponse(channel, httpResponse.ResponseUri, new HttpMethod(httpResponse.Method), httpResponse.StatusDescription, httpResponse.Headers?.ToString(), content);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>
    /// Writes four header lines and appends the body only when content is non-empty; its own catch
    /// keeps formatting failures out of the caller.
    /// </summary>
    private static void LogHttpRequest(this ChannelBase channel, Uri requestUri, HttpMethod httpVerb, string content = "")
    {
        try
        {
            if (channel?.TraceEnabled != true)
            {
                return;
            }

            StringBuilder sb = new StringBuilder(128);
            sb.AppendFormat("{0} Trace HTTP Request", channel.Name).AppendLine();
            sb.AppendFormat("Channel Plugin Label: {0}", channel.ChannelLabel).AppendLine();
            sb.AppendFormat("Request Endpoint: {0}", requestUri).AppendLine();
            sb.AppendFormat("Request Method: {0}", httpVerb).AppendLine();

            if (string.IsNullOrEmpty(content))
            {
                PluginLoggerHelper.TraceVerboseInformation(channel, sb.ToString());
            }
            else
            {
                sb.AppendLine("Content:");
                sb.Append(content);
                PluginLoggerHelper.TraceVerboseInformation(channel, sb.ToString());
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>
    /// Unlike the request formatter, this has no try block, so any failure surfaces in the calling
    /// method's catch.
    /// </summary>
    private static void LogHttpResponse(ChannelBase channel, Uri requestUri, HttpMethod httpVerb, string status, string httpResponseHeadersInfo, string content)
    {
        if (channel?.TraceEnabled != true)
        {
            return;
        }

        StringBuilder sb = new StringBuilder(128);
        sb.AppendFormat("{0} Trace HTTP Response", channel.Name).AppendLine();
        sb.AppendFormat("Channel Plugin Label: {0}", channel.ChannelLabel).AppendLine();
        sb.AppendFormat("Request Endpoint: {0}", requestUri).AppendLine();
        sb.AppendFormat("Request Method: {0}", httpVerb).AppendLine();
        sb.AppendFormat("Status: {0}", status).AppendLine();
        sb.AppendLine("Response Headers:");
        // A null headers string still adds a line break, so the Response Headers label is followed
        // by an empty line.
        sb.AppendLine(httpResponseHeadersInfo);

        // An empty body leaves out the Raw Content label entirely.
        if (!string.IsNullOrEmpty(content))
        {
            sb.AppendLine("Raw Content:");
            sb.AppendLine(content);
        }

        PluginLoggerHelper.TraceVerboseInformation(channel, sb.ToString());
    }
}
