/*
 * Lifecycle states of a database command, from initialization through completion, failure,
 * disposal or cancellation.
 */
namespace PelneRex.Shared.DatabaseAccess.DatabaseService
{
    public enum CommandState
    {
        Initialized,
        Executing,
        Completed,
        Failed,
        Disposed,
        Cancelled,
        CancelFailed
    }

}
