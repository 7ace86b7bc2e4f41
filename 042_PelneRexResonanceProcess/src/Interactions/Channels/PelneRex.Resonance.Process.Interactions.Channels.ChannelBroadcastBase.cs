/*
 * Gives broadcast channels a shared base. Subclasses supply new broadcast instances through
 * GetNewBroadcastInstance. InialiseBroadcastInstance then fills one with offer, activity,
 * interaction, connection, user and client details before returning it. The fixed overrides mark
 * the channel as a broadcast channel of subtype "Social" that needs no database objects, no data
 * synchronisation and no external service. Reporting defaults are switched on only for metrics
 * tied to a channel.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.ClientAccess;
using System;
using System.Collections.Generic;


namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public abstract class ChannelBroadcastBase : ChannelBase, IChannelBroadcast
    {
        protected abstract IBroadcastInstance GetNewBroadcastInstance();

        public override bool IsBroadcastChannel
        {
            get { return true; }
        }

        public IBroadcastInstance InialiseBroadcastInstance(IOfferTemplate offerTemplate, ConnectionStrings connectionStrings, Guid offerID, string offerName, Guid activityID, string activityName, string offerChannelSubName, int workflowAssociationInstanceID, Guid interactionID, string userName, bool isOfferApprovalEnabled, Guid clientID)
        {
            // Each call asks the subclass for a fresh instance; if it returns null, nothing is set
            // and null goes back to the caller.
            IBroadcastInstance replyinstance = this.GetNewBroadcastInstance();

            if (replyinstance != null)
            {
                replyinstance.ActivityName = activityName;
                replyinstance.OfferChannelSubName = offerChannelSubName;
                replyinstance.ConnectionStrings = connectionStrings;
                replyinstance.Template = offerTemplate;
                replyinstance.WorkflowAssociationInstanceID = workflowAssociationInstanceID;
                replyinstance.ActivityID = activityID;
                replyinstance.InteractionID = interactionID;
                replyinstance.OfferID = offerID;
                replyinstance.OfferName = offerName;
                replyinstance.UserName = userName;
                replyinstance.IsOfferApprovalEnabled = isOfferApprovalEnabled;
                replyinstance.ClientID = clientID;

            }
            return replyinstance;
        }

        public override string SubTypeName
        {
            get
            {
                return "Social";
            }
        }

        /// <summary>
        /// Unlike InialiseBroadcastInstance, this returns the subclass's instance with none of the
        /// offer or interaction details set.
        /// </summary>
        public IBroadcastInstance GetBroadcastInstance()
        {
            return this.GetNewBroadcastInstance();
        }

        public override bool RequiresDatabaseObjects
        {
            get { return false; }
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// A new empty list is built on every read, so adding to the returned list changes nothing
        /// stored; subclasses override this to name their feeds.
        /// </summary>
        public virtual List<string> InteractionResponseFeeds
        {
            get
            {
                return new List<string>();
            }
        }

        public override bool IsExternalServiceSupported
        {
            get { return false; }
        }

        /// <summary>
        /// Metrics without a ChannelID keep whatever IsDefault they already had, since this method
        /// only ever sets it to true.
        /// </summary>
        protected override void SetDefaultReportingMetrics(List<ReportMetric> metrics)
        {
            foreach (var metric in metrics)
            {
                // Can only enable default metrics otherwise the count doesn't mean anything
                if (metric.ChannelID != null)
                {
                    metric.IsDefault = true;
                }
            }
        }
    }
}
