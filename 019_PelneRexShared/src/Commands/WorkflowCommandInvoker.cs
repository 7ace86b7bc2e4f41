namespace PelneRex.Shared.Commands;

/// <summary>
/// Runs a workflow command that a process, job or command asks for (through its OnCommandRequest)
/// here, in this process, and hands back what the command returns.
/// </summary>
public class WorkflowCommandInvoker : IWorkflowCommandInvoker
{
    public object Invoke(IWorkflowCommand command)
    {
        return command.Execute();
    }
}
