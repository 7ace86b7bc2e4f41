/*
 * Runs the New Relic exception handler against a local HttpListener that stands in for the log
 * endpoint. The first test reads the single posted request and checks the insert key header, the
 * exception code and the parsed custom attributes. The second test checks how the configuration
 * treats the placeholder key and shows that ToString never prints a real key.
 */
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic.Configuration;
using PelneRex.Shared.Exceptions;
using Xunit;

namespace PelneRex.Tests.EnterpriseLibrary;

public class NewRelicExceptionHandlerTests
{
    /// <summary>
    /// Binding to port 0 lets the OS pick an unused port, and the listener is stopped at once so
    /// HttpListener can claim that port.
    /// </summary>
    private static int FreePort()
    {
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        var port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        return port;
    }

    [Fact]
    public async Task Handled_exception_is_posted_as_one_log_entry_with_its_code_and_the_configured_attributes()
    {
        // HttpListener prefixes must end with a slash, and the handler is pointed at this exact
        // URL as its endpoint.
        var url = $"http://127.0.0.1:{FreePort()}/log/";
        using var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        var config = new NewRelicConfiguration("test")
        {
            NewRelicInsertKey = "insert-key",
            OptionalHttpsEndpoint = url,
            OptionalAttributes = "team:core; env:prod, broken, a:b:c"
        };
        var handler = new NewRelicExceptionHandler(config);
        var exception = PelneRexException.ArgumentNullException("name");

        // HandleException returns before the request is read. The body is therefore fetched
        // afterwards, and the post must finish on its own.
        Assert.Same(exception, handler.HandleException(exception, Guid.NewGuid()));

        var contextTask = listener.GetContextAsync();
        // WhenAny with a 20-second delay makes a missing post fail the test instead of hanging it
        // forever.
        Assert.Same(contextTask, await Task.WhenAny(contextTask, Task.Delay(TimeSpan.FromSeconds(20))));
        var context = await contextTask;
        var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
        context.Response.Close();

        Assert.Equal("insert-key", context.Request.Headers["X-Insert-Key"]);
        var attributes = (JObject)JArray.Parse(body)[0]["common"]!["attributes"]!;
        Assert.Equal("Shared-PelneRex-9448BC8F", (string?)attributes["ExceptionCode"]);
        Assert.Equal("core", (string?)attributes["team"]);
        Assert.Equal("prod", (string?)attributes["env"]);
        Assert.Null(attributes["a"]);
        // The log message is itself a JSON string inside the logs array, so it is parsed a second
        // time to reach ResourceKey.
        var message = JObject.Parse((string)JArray.Parse(body)[0]["logs"]![0]!["message"]!);
        Assert.Equal("ArgumentNullException", (string?)message["ResourceKey"]);
    }

    [Fact]
    public void Placeholder_key_sends_nothing_and_the_key_never_shows_in_the_settings_text()
    {
        var config = new NewRelicConfiguration("test") { NewRelicInsertKey = NewRelicConfigurationNamesAndValues.NewRelicInsertKeyDefaultValue };
        // The placeholder key still counts as valid; IsNewRelicKeyDefaultValue is the separate
        // check that tells the handler to send nothing.
        Assert.True(config.IsValid());
        Assert.True(config.IsNewRelicKeyDefaultValue());

        config.NewRelicInsertKey = "secret-key";
        Assert.False(config.IsNewRelicKeyDefaultValue());
        // Any key that is set is shown masked with asterisks in the settings text.
        Assert.DoesNotContain("secret-key", config.ToString());
        Assert.Contains("***", config.ToString());
    }
}
