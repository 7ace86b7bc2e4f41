/*
 * Carries one trigger event's identifiers (client, trigger, workflow association, interaction)
 * plus settable state. The constructor starts CanWorkflowStart true and IsInvalid false, so code
 * reading these flags sees an allowed start unless one is changed.
 */
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class TriggerServiceEventArgs
    {
        public TriggerServiceEventArgs(
            Guid? clientID,
            Guid triggerID,
            Guid workflowAssociationID,
            Guid interactionID,
            string? interactionName)
        {
            this.TriggerID = triggerID;
            this.WorkflowAssociationID = workflowAssociationID;
            this.InteractionID = interactionID;
            this.CanWorkflowStart = true;
            this.InteractionName = interactionName;
            this.ClientID = clientID;
            this.IsInvalid = false;
        }

        public Guid TriggerID { get; set; }

        public Guid WorkflowAssociationID { get; set; }

        public Guid InteractionID { get; set; }

        public bool CanWorkflowStart { get; set; }

        public string? InteractionName { get; set; }

        /// <summary>
        /// Of the identifiers, only ClientID may be null.
        /// </summary>
        public Guid? ClientID { get; set; }

        public bool IsInvalid { get; set; }

        public string? InvalidReason { get; set; }

        /// <summary>
        /// A public field, not a property, that always starts as an empty dictionary, so entries
        /// can be added without a null check.
        /// </summary>
        public Dictionary<string, object?> TriggerArguments = new Dictionary<string, object?>();

        public TriggerActivationArguments? ActivationArgs { get; set; }
    }
}
