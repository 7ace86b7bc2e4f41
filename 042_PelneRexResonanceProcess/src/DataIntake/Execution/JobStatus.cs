/*
 * Lists job states; JobNotFound is value zero, so it is what an unset JobStatus holds.
 */
namespace PelneRex.Resonance.Process.DataIntake.Execution
{
    public enum JobStatus
    {
        JobNotFound,
        Requested,
        Playing,
        Completed,
        Failed,
        WaitingResponse
    }
}
