/*
 * Describes one activated operational activity: its trigger key and alias, and the activity,
 * client, channel, interaction, workflow association and trigger it belongs to. It also holds
 * optional dataflow, offer, template, rule and output ids, its active, sandbox and rolled-back
 * state with activation dates, the instance text and a list of result rows. Each result row links
 * back through its Activity property.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Shared.DataModels.Cluster
{
    public class nortalia_OperactionalActivity
    {
        public int ID { get; set; }
        public Guid TriggerKey { get; set; }
        public string TriggerAlias { get; set; }
        public Guid ActivityID { get; set; }
        public Guid ClientID { get; set; }
        public Guid ChannelID { get; set; }
        /// <summary>
        /// Null when no dataflow definition is linked.
        /// </summary>
        public Guid? DataflowDefinitionID { get; set; }
        /// <summary>
        /// Offer and template ids are nullable, so an activity need not carry an offer.
        /// </summary>
        public Guid? OfferID { get; set; }
        public Guid? OfferTemplateID { get; set; }
        public Guid InteractionID { get; set; }
        public string InteractionName { get; set; }
        public Guid WorkflowAssociationID { get; set; }
        public Guid TriggerID { get; set; }
        public int WorkflowAssoicationInstanceID { get; set; }
        public int ChannelExecutionID { get; set; }
        public int? OfferExecutionID { get; set; }
        public int? OfferTemplateInstanceID { get; set; }
        public bool IsActive { get; set; }
        public DateTime DateActivated { get; set; }
        public bool IsSandbox { get; set; }
        public string SerializedInstance { get; set; }
        public int DataflowID { get; set; }
        public string ActivityName { get; set; }
        public bool IsRolledBack { get; set; }
        public DateTime DateLastActivated { get; set; }
        /// <summary>
        /// Null when no deactivation date is set, while the activation dates are always present.
        /// </summary>
        public DateTime? DateLastDeactivated { get; set; }
        public string SenderAddressOverride { get; set; }
        public Guid? RuleID { get; set; }
        public int? OutputID { get; set; }
        public string ActivityMetadata { get; set; }
        public bool UseCachedAttributeList { get; set; }
        /// <summary>
        /// Null when no SelectedCAL is set.
        /// </summary>
        public Guid? SelectedCAL { get; set; }

        public List<nortalia_OperactionalActivitiesResult> Results { get; set; }
    }
}
