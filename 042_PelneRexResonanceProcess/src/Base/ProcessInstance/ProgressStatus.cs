/*
 * Status passed to UpdateProgress and AddProgressActivity; NotStarted is 4, so
 * default(ProgressStatus) means InProgress.
 */
namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    public enum ProgressStatus
    {
        InProgress = 0,
        Warning = 1,
        Failed = 2,
        Completed = 3,
        NotStarted = 4,
        Cancelled = 5
    }
}
