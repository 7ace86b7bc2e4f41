/*
 * Runtime counterpart of an action template, linked to its owning process instance and run through
 * Execute.
 */
using PelneRex.Resonance.Execution;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    public interface IActionInstance : IInstance
    {
        IAction ProcessAction { get; set; }
        IProcessInstance ProcessInstance { get; set; }
        void Execute();
    }
}
