/*
 * A test HTTP server that runs a background loop. The loop accepts each request, copies its
 * method, path, headers and body into a Request record, and stores it in Requests under a lock. It
 * then sends back the status and body that the test's reply function returns. Disposing closes the
 * listener, which makes the pending accept throw and ends the loop.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PelneRex.Tests.Plugins;

/// <summary>An HTTP listener on loopback that records each request and answers it with the test's reply.</summary>
public sealed class LoopbackServer : IDisposable
{
    public record Request(string Method, string PathAndQuery, WebHeaderCollection Headers, string Body);

    private readonly HttpListener _listener = new();
    /// <summary>
    /// Called once per request, on the serving thread. It sees the recorded request and chooses the
    /// status code and body.
    /// </summary>
    private readonly Func<Request, (int Status, string Body)> _reply;

    public List<Request> Requests { get; } = new();

    public string Url { get; }

    public LoopbackServer(Func<Request, (int Status, string Body)> reply)
    {
        _reply = reply;
        // Port 0 makes the OS choose a free port; the socket is released so HttpListener can take
        // that port.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        Url = $"http://localhost:{((IPEndPoint)socket.LocalEndpoint).Port}/";
        socket.Stop();
        _listener.Prefixes.Add(Url);
        _listener.Start();
        // The serving loop is started and not awaited. Failures inside the reply function are not
        // surfaced to the test.
        _ = Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            // Closing the listener makes GetContextAsync throw one of these two exceptions, and
            // that is the normal way the loop ends.
            try { context = await _listener.GetContextAsync(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
            using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
            var headers = new WebHeaderCollection();
            // Headers are copied into a new collection so the record keeps them after the response
            // is closed.
            foreach (string key in context.Request.Headers)
            {
                headers[key] = context.Request.Headers[key];
            }
            var request = new Request(context.Request.HttpMethod, context.Request.Url!.PathAndQuery, headers, await reader.ReadToEndAsync());
            // Requests is filled on the serving thread, so test code should lock on it too while
            // reading.
            lock (Requests)
            {
                Requests.Add(request);
            }
            var (status, body) = _reply(request);
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            // A body that begins with "<" is served as UTF-8 XML; any other body is labelled JSON.
            context.Response.ContentType = body.StartsWith("<") ? "text/xml; charset=utf-8" : "application/json";
            await context.Response.OutputStream.WriteAsync(bytes);
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
