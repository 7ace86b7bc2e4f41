/*
 * Base class for task processors. A subclass implements PerformTask and asks the host for workflow
 * commands through RequestCommand, which raises OnCommandRequest. The host's handler writes Result
 * or Error into the shared WorkflowCommandArgs, and the caller reads them back after the invoke
 * returns.
 */
using System;
using System.ComponentModel;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.TaskManager;
public abstract class TaskProcessorBase : ITaskProcessor
{
    public BackgroundWorker? Worker { get; set; }
    public FileOutputWriter? OutputWriter { get; set; }
    public event WorkflowCommandHandler OnCommandRequest = null!;
    public virtual bool SupportsTimeout => false;
    public virtual bool IsLongRunning => false;
    public abstract void PerformTask(Guid? clientID, PelneRex.Shared.DataModels.Cluster.Task task, PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings);
    protected void RequestCommand(WorkflowCommandArgs commandArgs)
    {
        // With no subscriber, nothing runs and the exception is placed in the args' Error for the
        // caller to inspect.
        if (OnCommandRequest != null)
        {
            OnCommandRequest.Invoke(this, commandArgs);
            return;
        }
        commandArgs.Error = TaskManagerException.NoWorkflowCommandHandlerHasBeenRegistered();
    }

    protected object? RequestCommand(IWorkflowCommand command, out Exception? exception)
    {
        if (OnCommandRequest != null)
        {
            WorkflowCommandArgs commandArgs = new WorkflowCommandArgs { Command = command };
            OnCommandRequest.Invoke(this, commandArgs);
            exception = commandArgs.Error;
            // Result is returned only when the handler left Error null. On failure the caller gets
            // null and reads the exception from the out parameter.
            return exception == null
                         ? commandArgs.Result
                         : null;
        }

        exception = TaskManagerException.NoWorkflowCommandHandlerHasBeenRegistered();
        return null;
    }
}
