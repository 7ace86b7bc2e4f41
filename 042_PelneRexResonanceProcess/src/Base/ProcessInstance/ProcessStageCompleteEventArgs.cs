/*
 * Event data for ProcessStageCompleted handlers; its flag shares ProcessStageComplete's
 * alwaysSaveState parameter name.
 */
namespace PelneRex.Resonance.Process.Base.ProcessInstance;

public class ProcessStageCompleteEventArgs : EventArgs
{
    public Boolean AlwaysSaveState { get; set; }
}
