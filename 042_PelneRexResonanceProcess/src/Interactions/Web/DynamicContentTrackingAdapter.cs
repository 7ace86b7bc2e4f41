/*
 * A web adaptor that supports web tracking but contributes no URL campaign attributes, export
 * attributes, fulfilment states or metric results. Each of those returns an empty result. Its real
 * work is CreateWebTracker, which pairs the adaptor with a DynamicContentTrackingInsert that
 * writes the page's end-of-body script.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class DynamicContentTrackingAdapter : WebAdaptorBase
    {
        public override bool IsURLShortener
        {
            get { return false; }
        }

        public override String TypeName
        {
            get { return "Real Time Decision Adapter"; }
        }

        public override List<URLAttribute> GetURLCampaignAttributes(String opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRPContactID, Guid clientID, bool isTest)
        {
            return new List<URLAttribute>();
        }

        /// <summary>
        /// A new empty flow on every get, so callers never share one instance; the same holds for
        /// FulfillmentStates.
        /// </summary>
        public override FulfillmentStateFlow FulfillmentMetrics
        {
            get
            {
                return new FulfillmentStateFlow();
            }
        }

        public override FulfillmentStateFlow FulfillmentStates
        {
            get
            {
                return new FulfillmentStateFlow();
            }
        }

        public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution)
        {
            return new List<FulfillmentMetricResult>();
        }

        public override void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, PelneRex.Resonance.Process.Interactions.Channels.IChannel channel, IAttribute attrRPContactID)
        {
            return;
        }

        /// <summary>
        /// Reports no dependency on any serialized object, so nothing is kept alive on this
        /// adaptor's behalf.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public override bool IsWebTrackingSupported
        {
            get { return true; }
        }
        public override WebTracker CreateWebTracker()
        {
            // Builds a new tracker and insert on each call. The insert's WebAdaptorID is set to
            // this adaptor's ID, linking the generated script back to it.
            return new WebTracker() { WebAdaptor = this, TrackingCodeInsert = new DynamicContentTrackingInsert() { WebAdaptorID = this.ID } };
        }
    }
}
