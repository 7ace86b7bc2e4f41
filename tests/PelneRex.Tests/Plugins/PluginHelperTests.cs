/*
 * Covers the plugin helpers: template rendering, the HTTP logging handler, image conversion and
 * URL trimming. The two logging-handler tests talk to a real HttpListener on a free loopback port.
 * The first captures Trace output through a temporary listener to prove that secrets are masked
 * only in the log, not on the wire. The second checks that the response's charset survives the
 * handler.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers;
using PelneRex.Shared.Exceptions;
using SkiaSharp;
using Xunit;

namespace PelneRex.Tests.Plugins;

public class PluginHelperTests
{
    [Fact]
    public void Content_template_is_rendered_with_the_model_and_the_custom_functions()
    {
        Assert.Equal("Hello World!", ContentTemplatingHelper.Parse("Hello {{ name }}!", new Dictionary<string, object> { ["name"] = "World" }));
        // fix_length_value cuts "abcdefg" down to its first 5 characters, giving "abcde".
        Assert.Equal("[abcde]", ContentTemplatingHelper.Parse("[{{ fix_length_value(v, 5) }}]", new Dictionary<string, object> { ["v"] = "abcdefg" }));
        // A template of only whitespace renders as an empty string.
        Assert.Equal(string.Empty, ContentTemplatingHelper.Parse("  ", new Dictionary<string, object>()));
        // An unclosed tag is reported as PelneRexException, not as the template engine's own
        // error.
        Assert.Throws<PelneRexException>(() => ContentTemplatingHelper.Parse("{{ name ", new Dictionary<string, object>()));
    }

    /// <summary>
    /// Collects Trace text in memory. Writes can arrive from the handler's thread while the test
    /// reads, so every access takes the same lock.
    /// </summary>
    private sealed class CapturingListener : TraceListener
    {
        private readonly StringBuilder _text = new();
        public string Text { get { lock (_text) return _text.ToString(); } }
        public override void Write(string? message) { lock (_text) _text.Append(message); }
        public override void WriteLine(string? message) { lock (_text) _text.AppendLine(message); }
    }

    [Fact]
    public async Task Logging_handler_masks_secrets_in_its_trace_and_still_sends_the_whole_request()
    {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)socket.LocalEndpoint).Port}/api/";
        socket.Stop();
        using var server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        var listener = new CapturingListener();
        // Trace.Listeners is process-wide, so the listener is removed in finally to keep its
        // capture out of other tests.
        Trace.Listeners.Add(listener);
        try
        {
            using var client = new HttpClient(new HttpClientLoggingHandler());
            // The POST is started but not awaited yet. It cannot finish until the server side
            // below reads the request and closes the response.
            var send = client.PostAsync(url + "?api_key=secret123&q=1", new StringContent("password=hunter2xx&user=bob"));
            var context = await server.GetContextAsync();
            var received = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
            context.Response.Close();
            (await send).Dispose();

            // The server receives the body unchanged, so masking affects only what is traced.
            Assert.Equal("password=hunter2xx&user=bob", received);
            // The query value is replaced with asterisks while the other parameter stays readable.
            Assert.Contains("api_key=********&q=1", listener.Text);
            Assert.DoesNotContain("secret123", listener.Text);
            Assert.DoesNotContain("hunter2xx", listener.Text);
        }
        finally
        {
            Trace.Listeners.Remove(listener);
        }
    }

    [Fact]
    public async Task Logging_handler_keeps_the_response_content_type_so_the_body_decodes_with_its_charset()
    {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)socket.LocalEndpoint).Port}/api/";
        socket.Stop();
        using var server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        using var client = new HttpClient(new HttpClientLoggingHandler());
        var send = client.GetAsync(url);
        var context = await server.GetContextAsync();
        // In Latin-1, é is the single byte 0xE9. If the charset were lost and the body decoded as
        // UTF-8, that byte would not come out as é.
        context.Response.ContentType = "text/plain; charset=iso-8859-1";
        var body = Encoding.Latin1.GetBytes("caf\u00e9");
        await context.Response.OutputStream.WriteAsync(body);
        context.Response.Close();
        using var response = await send;

        Assert.Equal("text/plain", response.Content.Headers.ContentType?.MediaType);
        Assert.Equal("caf\u00e9", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public void Image_asked_for_as_gif_is_not_handed_back_empty()
    {
        // A 2×2 red PNG is the source, even though ".gif" is the format asked for.
        using var bitmap = new SKBitmap(2, 2);
        bitmap.Erase(SKColors.Red);
        var source = new MemoryStream();
        bitmap.Encode(source, SKEncodedImageFormat.Png, 100);
        source.Position = 0;

        var image = ExternalContentProviderImageHelper.GetImageStream(".gif", source);

        // The only check is that the returned stream holds a decodable image.
        Assert.NotNull(SKBitmap.Decode(image));
    }

    [Fact]
    public void Url_of_mostly_multi_byte_characters_is_trimmed_not_thrown_on()
    {
        // Each of the 20 hiragana characters takes three bytes in UTF-8, so the URL is much longer
        // in bytes than in characters.
        var url = "https://\u4f8b.jp/" + new string('\u3042', 20) + "?id=1";

        var trimmed = UrlHelper.TrimUrlQuery(url);

        // The argument order makes this check that the original URL begins with the trimmed
        // result. Trimming must therefore cut at a character boundary and not throw.
        Assert.StartsWith(trimmed, url);
    }

    [Fact]
    public void Short_url_with_a_non_ascii_character_is_kept_whole()
    {
        var url = "https://example.com/caf\u00e9";

        // A URL that is short enough comes back unchanged, accented character included.
        Assert.Equal(url, UrlHelper.TrimUrlQuery(url));
    }
}
