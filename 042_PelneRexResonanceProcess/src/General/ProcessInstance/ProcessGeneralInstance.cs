/*
 * Process instance for general processes that overrides its preparation, completion, tidy-up and
 * report hooks with empty bodies, so none of these steps does any work here.
 */
using PelneRex.Shared;
using System.Diagnostics;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;

namespace PelneRex.Resonance.Process.General.ProcessInstance
{
    public class ProcessGeneralInstance : PelneRex.Resonance.Process.Base.ProcessInstance.ProcessInstanceBase
    {
        public ProcessGeneralInstance(Resonance.Process.General.ProcessGeneral process) : base(process)
        {
        }

        protected override void PrepareProcessExecution()
        {
        }

        protected override void CompleteProcessExecution()
        {
        }

        public override void TidyUp(bool tidyUpCurrentInstancesOnly)
        {
        }

        protected override void GenerateReports()
        {
        }
    }
}
