/*
 * Writes verbose trace text for HttpWebRequest and HttpWebResponse exchanges through a channel,
 * but only when the channel exists and has TraceEnabled set. The public methods take the URI,
 * method, status and headers from the web objects and pass them to LogHttpRequest or
 * LogHttpResponse. Those build the text with the channel name and label and hand it to
 * TraceVerboseInformation. Failures inside the tracing are logged through LoggerHelper and not
 * rethrown.
 */
using PelneRex.Plugins.Helpers;
using PelneRex.Shared;

namespace PelneRex.Plugins.Extensions;

using System;
using System.Diagnostics.Contracts;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using PelneRex.Resonance.Process.Interactions.Channels;

public static class TraceLogExtension
{
    public static void TraceVerboseInformationHttpRequest(this ChannelBase channel, HttpWebRequest httpRequest,
        string content = "")
    {
        // Contract.Assert is compiled only when DEBUG or CONTRACTS_FULL is defined. Otherwise a
        // null request reaches the try below, and when tracing is on the resulting failure is
        // logged and swallowed.
        Contract.Assert(httpRequest is not null, "TraceLogExtension.TraceVerboseInformationHttpRequest ==> httpRequest != null");

        try
        {
            if (channel?.TraceEnabled != true)
            {
                return;
            }

            LogHttpRequest(channel, httpRequest.RequestUri, new HttpMethod(httpRequest.Method), content);
        }
        catch (Exception e)
        {
            // For the moment I don't need to disturb the exchange process neither interaction business logic will be changed
            // if this trace method has any failure attempt.
            LoggerHelper.HandleException(e, "Business Exception Policy");
        }
    }

    public static void TraceVerboseInformationHttpResponse(this ChannelBase channel, HttpWebResponse httpResponse,
        Stream streamContent = null)
    {
        Contract.Assert(httpResponse is not null,
            "TraceLogExtension.TraceVerboseInformationHttpResponse ==> httpResponse != null");

        try
        {
            if (channel?.TraceEnabled != true)
            {
                return;
            }

            // Without a body stream the response is logged with an empty body, which leaves out
            // the Raw Content section.
            if (streamContent is null)
            {
                LogHttpResponse(channel, httpResponse.ResponseUri, new HttpMethod(httpResponse.Method),
                    httpResponse.StatusDescription,
                    httpResponse.Headers?.ToString(), string.Empty);
                return;
            }

            string resultContent;
            // The body is read through a memory copy so it can be turned into text; only a
            // seekable source is rewound afterwards for the caller.
            using (var mem = new MemoryStream())
            {
                StreamHelper.CopyStream(streamContent, mem);

                using (var readStream = new StreamReader(mem))
                {
                    resultContent = readStream.ReadToEnd();
                }

                if (streamContent.CanSeek)
                {
                    streamContent.Position = 0;
                }
            }

            LogHttpResponse(channel, httpResponse.ResponseUri, new HttpMethod(httpResponse.Method),
                httpResponse.StatusDescription,
                httpResponse.Headers?.ToString(), resultContent);
        }
        catch (Exception e)
        {
            // For the moment I don't need to disturb the exchange process neither interaction business logic will be changed
            // if this trace method has any failure attempt.
            LoggerHelper.HandleException(e, "Business Exception Policy");
        }
    }

    private static void LogHttpRequest(this ChannelBase channel, Uri requestUri, HttpMethod httpVerb,
        string content = "")
    {
        // This method catches its own failures, while LogHttpResponse relies on the try blocks of
        // its callers.
        try
        {
            if (channel?.TraceEnabled != true)
            {
                return;
            }

            var sb = new StringBuilder(128);
            sb.AppendFormat("{0} Trace HTTP Request", channel.Name).AppendLine();
            sb.AppendFormat("Channel Plugin Label: {0}", channel.ChannelLabel).AppendLine();
            sb.AppendFormat("Request Endpoint: {0}", requestUri).AppendLine();
            sb.AppendFormat("Request Method: {0}", httpVerb).AppendLine();

            // Empty content logs only the heading lines, with no Content section.
            if (string.IsNullOrEmpty(content))
            {
                channel.TraceVerboseInformation(sb.ToString());
                return;
            }

            sb.AppendLine("Content:");
            sb.Append(content);

            channel.TraceVerboseInformation(sb.ToString());
        }
        catch (Exception e)
        {
            // For the moment I don't need to disturb the exchange process neither interaction business logic will be changed
            // if this trace method has any failure attempt.
            LoggerHelper.HandleException(e, "Business Exception Policy");
        }
    }

    private static void LogHttpResponse(ChannelBase channel, Uri requestUri, HttpMethod httpVerb, string status,
        string httpResponseHeadersInfo, string content)
    {
        if (channel?.TraceEnabled != true)
        {
            return;
        }

        var sb = new StringBuilder(128);
        sb.AppendFormat("{0} Trace HTTP Response", channel.Name).AppendLine();
        sb.AppendFormat("Channel Plugin Label: {0}", channel.ChannelLabel).AppendLine();
        sb.AppendFormat("Request Endpoint: {0}", requestUri).AppendLine();
        sb.AppendFormat("Request Method: {0}", httpVerb).AppendLine();
        sb.AppendFormat("Status: {0}", status).AppendLine();
        sb.AppendLine("Response Headers:");
        sb.AppendLine(httpResponseHeadersInfo);
        if (!string.IsNullOrEmpty(content))
        {
            sb.AppendLine("Raw Content:");
            sb.AppendLine(content);
        }

        channel.TraceVerboseInformation(sb.ToString());
    }
}
