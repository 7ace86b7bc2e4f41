/*
 * Top of the reporting graph: one workflow association instance for an interaction, with its name,
 * optional description, start and completion times, and the rep_WorkflowActivity rows that point
 * back to it.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Reporting
{
    public class rep_WorkflowAssociation
    {
        /// <summary>
        /// The activity list starts empty, so activities can be added to a new association without
        /// a null check.
        /// </summary>
        public rep_WorkflowAssociation()
        {
            WorkflowActivities = new List<rep_WorkflowActivity>();
        }

        public int WorkflowAssociationInstanceID { get; set; }

        public Guid InteractionID { get; set; }

        public string InteractionName { get; set; }

        public string? InteractionDescription { get; set; }

        public DateTime DateStarted { get; set; }

        public DateTime DateCompleted { get; set; }

        public virtual List<rep_WorkflowActivity> WorkflowActivities { get; set; }
    }
}
