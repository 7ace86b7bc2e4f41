using PelneRex.Client.Exceptions;
using Xunit;

namespace PelneRex.Tests.Client;

public class ClientExceptionTests
{
    [Fact]
    public void Client_factory_keeps_the_cause_and_shows_its_argument()
    {
        var cause = new InvalidOperationException("x");
        var exception = WidgetUserException.ConfigurationNotFound(cause, "W1");

        Assert.Equal("Client-Widget-E5FB41A7", exception.ExceptionCode);
        Assert.Contains("W1", exception.Message);
        Assert.Same(cause, exception.InnerException);
    }
}
