/*
 * Carries a failed request's message and inner exception together with the response body and
 * status code, so callers can still read the body after the failure.
 */
using System.Net;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Extensions;

/// <summary>
/// Retryable http pelnerex exception
/// </summary>
public class RetryableHttpClientPelneRexException : PelneRexException
{
    public RetryableHttpClientPelneRexException(Exception requestException, Stream? content,
        HttpStatusCode statusCode) : base(
        requestException.Message,
        requestException.InnerException)
    {
        StatusCode = statusCode;
        Content = content;
        // Rewinds a seekable body so any later reader starts from its first byte.
        if (Content?.CanSeek ?? false)
        {
            Content.Position = 0;
        }
    }

    public HttpStatusCode StatusCode { get; }

    public Stream? Content { get; }
}
