using System;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// What the interaction designer needs to show one running workflow instance: the interaction
    /// (or other container) that holds the workflow, the workflow association and the instance.
    /// </summary>
    public class WorkflowInstanceViewerParams
    {
        public IWorkflowContainer ParentWorkflowContainer { get; set; }

        public Guid WorkflowAssociationID { get; set; }

        public WorkflowInfo WorkflowInstanceInfo { get; set; }
    }
}
