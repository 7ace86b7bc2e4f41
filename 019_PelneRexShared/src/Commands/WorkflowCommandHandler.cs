/*
 * Event-handler shape for workflow commands: a source object plus WorkflowCommandArgs.
 */
namespace PelneRex.Shared.Commands;

public delegate void WorkflowCommandHandler(object source, WorkflowCommandArgs args);
