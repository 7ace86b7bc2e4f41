using System;
using System.Collections.Generic;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// Base of the connectivity testers: holds the object under test (a channel, connector or
/// adaptor) and sends workflow commands to whoever handles <see cref="OnCommandRequest"/>.
/// Testers override the form that takes the operational connection string, or the one that takes
/// all the client's connection strings; with no override a test has no checks and passes.
/// </summary>
public abstract class ConnectivityTesterBase : IConnectivityTester
{
    protected readonly object _connectionObject;

    protected ConnectivityTesterBase(object connectionObject)
    {
        _connectionObject = connectionObject;
    }

    public event WorkflowCommandHandler OnCommandRequest;

    public bool IsListenerActivity { get; set; }

    public virtual List<ConnectivityTestItem> PerformConnectivityTest(ConnectionStrings connectionStrings,
        out eConnectivityResult overallResult)
    {
        return PerformConnectivityTest(connectionStrings?.OperationDatabase, out overallResult);
    }

    public virtual List<ConnectivityTestItem> PerformConnectivityTest(string operationConnectionString,
        out eConnectivityResult overallResult)
    {
        overallResult = eConnectivityResult.Success;
        return new List<ConnectivityTestItem>();
    }

    /// <summary>
    /// Sends the command to the registered handler. Errors come back through
    /// <paramref name="exception"/>, never thrown; with no handler that is
    /// NoWorkflowCommandHandlerHasBeenRegistered.
    /// </summary>
    protected object RequestCommand(IWorkflowCommand command, out Exception exception)
    {
        if (OnCommandRequest != null)
        {
            var args = new WorkflowCommandArgs { Command = command };
            OnCommandRequest(this, args);
            exception = args.Error;
            return exception == null ? args.Result : null;
        }

        exception = HealthCheckException.NoWorkflowCommandHandlerHasBeenRegistered();
        return null;
    }
}
