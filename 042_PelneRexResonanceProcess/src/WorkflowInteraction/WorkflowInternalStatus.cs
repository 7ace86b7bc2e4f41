/*
 * Five workflow states, numbered implicitly in declaration order from Running as zero.
 */
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public enum WorkflowInternalStatus
    {
        Running,
        Completed,
        Suspended,
        Terminated,
        Created
    }
}
