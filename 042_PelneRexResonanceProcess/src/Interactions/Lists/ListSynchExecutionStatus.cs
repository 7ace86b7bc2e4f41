/*
 * State of one list sync execution; Failed is 0, the enum's default value.
 */
namespace PelneRex.Resonance.Process.Interactions.Lists
{
    public enum ListSynchExecutionStatus
    {
        Failed = 0,
        Completed = 1,
        NotAvailable = 2,
        Running = 3,
        New = 4
    }
}
