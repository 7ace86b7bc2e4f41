using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.HealthCheck;

/// <summary>
/// The base class for any health checks.
/// </summary>
public abstract class HealthCheckBase : IHealthCheck
{
    /// <summary>
    /// The name of the health check.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The category of the health check.
    /// </summary>
    public abstract string Category { get; }

    /// <summary>
    /// The category description of the health check.
    /// </summary>
    public abstract string CategoryDescription { get; }

    /// <summary>
    /// Perform the heatlh check.
    /// </summary>
    /// <param name="connectionStrings">The connection strings to use when performing the check.</param>
    /// <param name="details">Any XML encoded details.</param>
    /// <returns>A list of results.</returns>
    public abstract List<HealthMonitor> PerformHealthCheck(ConnectionStrings connectionStrings, XElement details);

    /// <summary>
    /// Raised if the checker needs to request the command handler to perform work.
    /// </summary>
    public event WorkflowCommandHandler OnCommandRequest;

    /// <summary>
    /// Request that the command handler performs a simple command. If no command handler is
    /// registered, the error is set on the command arguments.
    /// </summary>
    /// <param name="commandArgs">The command to execute. </param>
    protected void RequestCommand(WorkflowCommandArgs commandArgs)
    {
        // Without a handler, the error goes on the arguments rather than being thrown, and callers
        // must check commandArgs.Error.
        if (OnCommandRequest != null)
        {
            OnCommandRequest(this, commandArgs);
        }
        else
        {
            commandArgs.Error = HealthCheckException.NoWorkflowCommandHandlerHasBeenRegistered();
        }
    }

    /// <summary>
    /// Request that the command handler performs a complex command that returns a result. 
    /// </summary>
    /// <param name="command">The command to execute.</param>
    /// <param name="exception">The exception, if an error occurred.</param>
    /// <returns>The result of the command.</returns>
    protected object RequestCommand(IWorkflowCommand command, out Exception exception)
    {
        if (OnCommandRequest != null)
        {
            var commandArgs = new WorkflowCommandArgs { Command = command };
            OnCommandRequest(this, commandArgs);
            exception = commandArgs.Error;
            // The result is discarded whenever an error is set, so callers get null together with
            // the exception.
            return (exception == null) ? commandArgs.Result : null;
        }

        exception = HealthCheckException.NoWorkflowCommandHandlerHasBeenRegistered();
        return null;
    }
}
