/*
 * Checks that building a MongoDB exception handler from its settings refuses bad values. It also
 * checks that a handler given a connection string it cannot parse does nothing: it returns the
 * exception it received and leaves its collection unset.
 */
using System.Configuration;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging;
using PelneRex.Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Logging.Configuration;
using Xunit;

namespace PelneRex.Tests.EnterpriseLibrary;

public class MongoDBExceptionHandlerTests
{
    [Fact]
    public void Handler_settings_refuse_an_empty_name_or_a_connection_string_the_config_lacks()
    {
        var emptyDatabase = new MongoDBExceptionHandlerData("handler") { DatabaseName = " " };
        var unknownConnection = new MongoDBExceptionHandlerData("handler") { ConnectionStringsName = "NoSuchConnection" };

        // Both checks match only a fragment of the message, so the wording around the setting name
        // may change, but the fragment itself must stay.
        Assert.Contains("databaseName", Assert.Throws<ConfigurationErrorsException>(() => emptyDatabase.BuildExceptionHandler()).Message);
        Assert.Contains("ConnectionStrings - NoSuchConnection", Assert.Throws<ConfigurationErrorsException>(() => unknownConnection.BuildExceptionHandler()).Message);
    }

    [Fact]
    public void Handler_with_an_unusable_connection_string_is_disabled_and_passes_the_exception_on()
    {
        var handler = new MongoDBExceptionHandler("not a mongo url", "log", "logEntry");
        var exception = new InvalidOperationException("x");

        // Assert.Same requires the very instance that was passed in, not a wrapped or copied
        // exception.
        Assert.Same(exception, handler.HandleException(exception, Guid.NewGuid()));
        Assert.Null(handler.Collection);
    }
}
