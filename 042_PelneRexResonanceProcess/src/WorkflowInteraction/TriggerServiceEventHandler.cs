/*
 * Delegate for trigger service events: sender plus TriggerServiceEventArgs.
 */
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public delegate void TriggerServiceEventHandler(object source, TriggerServiceEventArgs args);
}
