/*
 * Treats a control action as a channel execution with no fulfillment work: its fulfillment step
 * only marks the channel execution status Completed and reports success.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

public class ActionInstanceControl : ActionInstanceChannelExecutionBase
{
    public ActionInstanceControl()
    {
    }

    public ActionInstanceControl(IAction action, IProcessInstance processInst) : base(action, processInst)
    {
    }

    protected override bool ExecuteFufillment()
    {
        this.UpdateChannelExecutionStatus(ChannelExecutionStatus.Completed);
        return true;
    }
}
