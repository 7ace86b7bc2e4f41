/*
 * Plain holder for one state's values at its last update: a current value, an optional previous
 * value, and optional workflow-association and interaction links.
 */
namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;

    public class StateResultItem
    {
        public System.Guid StateID { get; set; }
        public String StateName { get; set; }
        public System.DateTime DateLastUpdated { get; set; }
        public String OfferActivityName { get; set; }

        public int? WorkflowAssociationInstanceID { get; set; }

        public decimal CurrentValue { get; set; }
        /// <summary>
        /// This is nullable, so it may be absent while CurrentValue always holds a number.
        /// </summary>
        public decimal? PreviousValue { get; set; }

        public System.Guid? InteractionID { get; set; }
        public String InteractionName { get; set; }

    }
}
