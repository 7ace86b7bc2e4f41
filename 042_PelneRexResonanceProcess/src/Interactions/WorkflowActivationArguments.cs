/*
 * Carries the settings for activating a workflow on an interaction. The interaction's ID and name,
 * the workflow association and the workflow type are fixed by the constructor, while the flags for
 * immediate triggering, sandbox use and test results can be set afterwards.
 */
using PelneRex.Resonance.Interactions;

namespace PelneRex.Resonance.Process.Interactions
{
    public class WorkflowActivationArguments
    {
        public WorkflowActivationArguments(Guid interactionID,
            string interactionName,
           WorkflowAssociation workflowAssociation,
           string workflowType)
        {
            InteractionID = interactionID;
            InteractionName = interactionName;
            WorkflowAssociation = workflowAssociation;
            WorkflowType = workflowType;
        }

        /// <summary>
        /// Defaults to true, as does IsSandBox, unless a caller clears it.
        /// </summary>
        public bool TriggerImmediately
        {
            get;
            set;
        } = true;
        public bool IsSandBox
        {
            get;
            set;
        } = true;

        public Guid InteractionID
        {
            get;
            private set;
        }

        public string InteractionName
        {
            get;
            private set;
        }

        public WorkflowAssociation WorkflowAssociation
        {
            get;
            private set;
        }

        public string WorkflowType
        {
            get;
            private set;
        }

        /// <summary>
        /// Defaults to false because it has no initializer.
        /// </summary>
        public bool UseTestResults
        {
            get;
            set;
        }
    }
}
