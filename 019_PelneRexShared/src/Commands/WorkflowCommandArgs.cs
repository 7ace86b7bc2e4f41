using System;

namespace PelneRex.Shared.Commands;

/// <summary>
/// Carries a workflow command to the registered handler; the handler sets Result, or Error when
/// the command failed.
/// </summary>
public class WorkflowCommandArgs : EventArgs
{
    public IWorkflowCommand? Command { get; set; }

    public object? Result { get; set; }

    public Exception? Error { get; set; }
}
