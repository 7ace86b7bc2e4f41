/*
 * A command runs itself through Execute with an untyped result; an invoker takes any such command.
 */
namespace PelneRex.Shared.Commands;

public interface IWorkflowCommand
{
    int WorkflowAssociationInstanceID { get; set; }

    object Execute();
}

public interface IWorkflowCommandInvoker
{
    object Invoke(IWorkflowCommand command);
}
