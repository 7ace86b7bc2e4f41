/*
 * Carries the identifiers and arguments of one trigger firing. The constructor fills every
 * identifier except WorkflowInstanceID and lets a workflow start by default.
 */
namespace PelneRex.Resonance.Process.Triggers
{
    using System;
    using System.Collections.Generic;

    public class TriggerEventArgs
    {
        #region Properties
        /// <summary>
        /// Each instance gets its own dictionary. The composite trigger takes this dictionary
        /// reference from a child's args rather than copying it.
        /// </summary>
        public Dictionary<string, object> TriggerArguments = new Dictionary<string, object>();
        #endregion
        
        public TriggerEventArgs(Guid? clientID, Guid triggerID, Guid interactionID, Guid workflowAssociationID, string interactionName)
        {
            WorkflowAssociationID = workflowAssociationID;
            InteractionID = interactionID;
            TriggerID = triggerID;
            // Starts as true, so a workflow may start unless a handler clears this.
            this.CanWorkflowStart = true;

            InteractionName = interactionName;
            ClientID = clientID;
        }

        public Guid WorkflowAssociationID
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor does not set this, so it stays Guid.Empty until assigned.
        /// </summary>
        public Guid WorkflowInstanceID
        {
            get;
            set;
        }

        public Guid InteractionID
        {
            get;
            set;
        }

        public Guid TriggerID
        {
            get;
            set;
        }

        public bool CanWorkflowStart
        {
            get;
            set;
        }

        public string InteractionName
        {
            get;
            set;
        }

        public Guid? ClientID
        {
            get;
            set;
        }
    }
}
