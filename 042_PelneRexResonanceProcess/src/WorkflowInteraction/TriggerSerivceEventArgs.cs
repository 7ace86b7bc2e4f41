/*
 * Carries the identifiers and name of one trigger, workflow association and interaction, plus an
 * optional client ID. It also holds flags for whether the workflow may start and whether the event
 * is invalid.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public class TriggerSerivceEventArgs
    {
        public TriggerSerivceEventArgs(
            Guid? clientID,
            Guid triggerID,
            Guid workflowAssociationID,
            Guid interactionID
            ,String interactionName)
        {
            this.TriggerID = triggerID;
            this.WorkflowAssociationID = workflowAssociationID;
            this.InteractionID = interactionID;
            // Each new instance starts allowed to start and valid, and InvalidReason stays null
            // until set.
            this.CanWorkflowStart = true;
            this.InteractionName = interactionName;
            this.ClientID = clientID;
            this.IsInvalid = false;
        }

        public Guid TriggerID { get; set; }

        public Guid WorkflowAssociationID { get; set; }

        public Guid InteractionID { get; set; }

        /// <summary>
        /// A public field rather than a property, created empty for each instance so callers can
        /// add arguments without a null check.
        /// </summary>
        public Dictionary<string, object> TriggerArguments = new Dictionary<string, object>();

        public bool CanWorkflowStart { get; set; }

        public string InteractionName { get; set; }
        
        public Guid? ClientID { get; set; }

        public bool IsInvalid { get; set; }
        public string InvalidReason { get; set; }
    }
}
