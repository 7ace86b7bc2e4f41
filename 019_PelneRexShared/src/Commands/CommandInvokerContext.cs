using System;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Commands;

/// <summary>
/// Lets code that holds no process instance ask the host to run a workflow command. A process
/// instance hands one out (GetCommandInvokerContext) with its own handler attached to
/// OnCommandRequest, and detaches it again on release.
/// </summary>
public class CommandInvokerContext
{
    public event WorkflowCommandHandler? OnCommandRequest;

    /// <summary>
    /// The result is returned only when the handler reported no error; otherwise it is null and the
    /// error goes out through the out parameter.
    /// </summary>
    public object? RequestCommand(IWorkflowCommand command, out Exception? exception)
    {
        if (OnCommandRequest != null)
        {
            WorkflowCommandArgs commandArgs = new WorkflowCommandArgs { Command = command };
            OnCommandRequest.Invoke(this, commandArgs);
            exception = commandArgs.Error;
            return exception == null ? commandArgs.Result : null;
        }

        exception = ExecutionException.NoWorkflowCommandHandlerHasBeenRegistered();
        return null;
    }
}
