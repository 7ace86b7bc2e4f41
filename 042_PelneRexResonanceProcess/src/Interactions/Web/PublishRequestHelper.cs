/*
 * Hands offer details for a channel execution off to a real-time caching service without blocking
 * the caller. PublishOfferDetailsToWeb checks a configuration flag and copies its arguments into a
 * CacheOfferDetails object. It then queues RealtimeAPICacheSender.CacheOfferDetails on the thread
 * pool with that object. The worker builds a "ChannelExecution" XML element of named Value entries
 * and passes it to InteractionAPIService.CacheAPI. SendToVisitorQueue follows the same pattern
 * with a VisitorQueueDetails state object. Exceptions on every path are logged under "Business
 * Error" and not rethrown.
 */
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class PublishRequestHelper
    {
        /// <summary>
        /// Queues the offer and channel-execution details for caching on a thread-pool thread, so
        /// the caller never waits for the real-time service. Nothing is queued unless the
        /// "EnableNORTALIARealtimeServices" setting is true.
        /// </summary>
        public static void PublishOfferDetailsToWeb(string operationalConnectionString, string interactionName, Channels.IChannel channel, string offerName, string activityName, int channelExecutionID, Guid clientID, APIServiceDetails realtimeAPIDetails)
        {
            // Covers the configuration read, the object building and the queueing; a failure in
            // any of them is logged and the caller carries on.
            try
            {
                if (ConfigurationHelper.GetValue<bool>(operationalConnectionString, "EnableNORTALIARealtimeServices"))
                {
                    // QueueUserWorkItem passes a single state object, so every value the worker
                    // needs is copied into this one object first.
                    CacheOfferDetails objThreadContext = new CacheOfferDetails() { ActivityName = activityName, ChannelExecutionID = channelExecutionID, ClientID = clientID, InteractionName = interactionName, OfferName = offerName, OpsConnectionString = operationalConnectionString, RealtimeAPIDetails = realtimeAPIDetails };
                    // With a null channel, ChannelName and DeliveryMethod stay null, and the
                    // worker leaves out both Value elements.
                    if (channel != null)
                    {
                        objThreadContext.ChannelName = channel.Name;
                        objThreadContext.DeliveryMethod = channel.DeliveryMethod;
                    }

                    // The call returns as soon as the item is queued, so errors raised in the
                    // worker surface only in its own log call and never here.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(new RealtimeAPICacheSender().CacheOfferDetails), objThreadContext);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }

    public class RealtimeAPICacheSender
    {
        /// <summary>
        /// Takes an object parameter so it can be bound to a WaitCallback.
        /// </summary>
        public void CacheOfferDetails(Object threadContext)
        {
            // The 'as' cast means a null state or a state of another type makes the method do
            // nothing, with nothing logged.
            CacheOfferDetails objReceivedCacheOfferDetails = threadContext as CacheOfferDetails;

            if (objReceivedCacheOfferDetails != null)
            {
                try
                {
                    // Each entry becomes a Value element with a display name, the value in 'val'
                    // and a fixed 'id' string for that kind of entry.
                    XElement objRoot = new XElement("ChannelExecution");
                    XElement interactionName = new XElement("Value");
                    interactionName.SetAttributeValue("name", "Interaction");
                    interactionName.SetAttributeValue("val", objReceivedCacheOfferDetails.InteractionName);
                    interactionName.SetAttributeValue("id", "ffe6de99-5f18-4eab-89e1-ed450244709a");
                    objRoot.Add(interactionName);
                    // Null, empty or whitespace-only channel names are left out rather than
                    // written as empty values.
                    if (!string.IsNullOrWhiteSpace(objReceivedCacheOfferDetails.ChannelName))
                    {
                        XElement channelName = new XElement("Value");
                        channelName.SetAttributeValue("name", "Channel");
                        channelName.SetAttributeValue("val", objReceivedCacheOfferDetails.ChannelName);
                        channelName.SetAttributeValue("id", "e7e53585-c7a8-4a78-a911-b449b0ec800b");
                        objRoot.Add(channelName);
                    }
                    if (!string.IsNullOrWhiteSpace(objReceivedCacheOfferDetails.DeliveryMethod))
                    {
                        XElement deliveryMethod = new XElement("Value");
                        deliveryMethod.SetAttributeValue("name", "Delivery method");
                        deliveryMethod.SetAttributeValue("val", objReceivedCacheOfferDetails.DeliveryMethod);
                        deliveryMethod.SetAttributeValue("id", "3f9f9758-4d76-4baf-9a75-35a72b0406a9");
                        objRoot.Add(deliveryMethod);
                    }
                    XElement activityName = new XElement("Value");
                    activityName.SetAttributeValue("name", "Activity name");
                    activityName.SetAttributeValue("val", objReceivedCacheOfferDetails.ActivityName);
                    activityName.SetAttributeValue("id", "0638c250-60e7-4788-9212-f256cf90bf94");
                    objRoot.Add(activityName);
                    XElement offerName = new XElement("Value");
                    offerName.SetAttributeValue("name", "Offer name");
                    offerName.SetAttributeValue("val", objReceivedCacheOfferDetails.OfferName);
                    offerName.SetAttributeValue("id", "3af5025d-00d4-4989-a253-964b748c0bbc");
                    objRoot.Add(offerName);

                    // The root also carries the offer name and the channel execution ID as
                    // attributes, alongside the child elements.
                    objRoot.SetAttributeValue("offer", objReceivedCacheOfferDetails.OfferName);
                    objRoot.SetAttributeValue("id", objReceivedCacheOfferDetails.ChannelExecutionID.ToString());

                    // The cache key combines both IDs: a client GUID and execution ID 42 give "ch"
                    // plus the GUID in hyphenated form plus "_42". The XML is sent as its indented
                    // string form.
                    InteractionAPIService.CacheAPI(objReceivedCacheOfferDetails.OpsConnectionString, objReceivedCacheOfferDetails.ClientID, string.Format("ch{0}_{1}", objReceivedCacheOfferDetails.ClientID.ToString(), objReceivedCacheOfferDetails.ChannelExecutionID.ToString()), objRoot.ToString(), objReceivedCacheOfferDetails.RealtimeAPIDetails);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        public void SendToVisitorQueue(Object threadContext)
        {
            VisitorQueueDetails objVisitorQueueDetails = threadContext as VisitorQueueDetails;

            if (objVisitorQueueDetails != null)
            {
                try
                {
                    // A null RealtimeAPIDetails gives Guid.Empty as the client ID, and the null
                    // details object is still passed on.
                    InteractionAPIService.SendVisitorQueueRequests(objVisitorQueueDetails.OpsConnectionString, objVisitorQueueDetails.RealtimeAPIDetails?.ClientID ?? Guid.Empty, objVisitorQueueDetails.VisitorID,
                        objVisitorQueueDetails.Requests, objVisitorQueueDetails.RealtimeAPIDetails);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

    }

    /// <summary>
    /// Thread-pool state for CacheOfferDetails; PublishOfferDetailsToWeb fills it, and only the
    /// worker reads it.
    /// </summary>
    public class CacheOfferDetails
    {
        public string OpsConnectionString { get; set; }
        public string InteractionName { get; set; }
        public string ChannelName { get; set; }
        public string DeliveryMethod { get; set; }
        public string OfferName { get; set; }
        public string ActivityName { get; set; }
        public int ChannelExecutionID { get; set; }
        public Guid ClientID { get; set; }
        public APIServiceDetails RealtimeAPIDetails { get; set; }
    }

    /// <summary>
    /// Thread-pool state read by SendToVisitorQueue; it carries the visitor ID and the list of
    /// requests to forward.
    /// </summary>
    public class VisitorQueueDetails
    {
        public string OpsConnectionString { get; set; }
        public APIServiceDetails RealtimeAPIDetails { get; set; }
        public string VisitorID { get; set; }
        public List<VisitorQueueListenerRequest> Requests { get; set; }
    }
}
