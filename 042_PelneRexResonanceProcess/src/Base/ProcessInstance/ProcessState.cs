/*
 * Values for IInstance.CurrentState; numbers are set explicitly, so reordering members does not
 * change them.
 */
namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    public enum ProcessState
    {
        NotStarted = 0,
        Playing = 1,
        Paused = 2,
        Stopped = 3,
        Completed = 4,
        Stopping = 5,
        Failed = 6,
        Pausing = 7
    }
}
