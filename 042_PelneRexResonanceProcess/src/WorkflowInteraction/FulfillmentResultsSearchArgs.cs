/*
 * Carries the filters for a fulfillment results search: a start date and an optional end date kept
 * in UTC, offer, channel, interaction and workflow association IDs, a high-level flag and a list
 * of fulfillment metrics. The metrics list is typed by interface and is not itself a data member.
 * It crosses serialization as an XML string, built and parsed through a FulfillmentStateFlow
 * wrapper.
 */
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class FulfillmentResultsSearchArgs
    {
        /// <summary>
        /// Stored in UTC under the name "_StartDate"; the getter converts back to local time for
        /// callers.
        /// </summary>
        [DataMember(Name = "_StartDate")]
        private DateTime _startDate;

        public DateTime StartDate
        {
            get
            {
                return _startDate.ToLocalTime();
            }
            set
            {
                _startDate = value.ToUniversalTime();
            }
        }

        [DataMember(Name = "_EndDate")]
        private DateTime? _endDate;

        public DateTime? EndDate
        {
            get
            {
                return _endDate?.ToLocalTime();
            }
            set
            {
                // Null is kept as null, meaning no end date, instead of being converted.
                if (value == null)
                {
                    _endDate = null;
                }
                else
                {
                    _endDate = value.Value.ToUniversalTime();
                }
            }
        }

        /// <summary>
        /// Private, so only the serializer reaches it. Its getter runs when writing, and its setter
        /// runs when reading and replaces FulfillmentStates each time.
        /// </summary>
        [DataMember]
        private String SerializedFulfillmentStates
        {
            get
            {
                // Null and empty both serialize as null, and the setter turns null or empty back
                // into a new empty list, so either one comes back as an empty list.
                if (FulfillmentStates == null || FulfillmentStates.Count == 0)
                {
                    return null;
                }

                FulfillmentStateFlow fulfillmentState = new FulfillmentStateFlow();
                ObservableCollection<IFulfillmentMetric> fulfillmentStates = new ObservableCollection<IFulfillmentMetric>();
                // The metrics are copied into an ObservableCollection and set as the flow's
                // initial states; the flow's XML is the serialized form.
                foreach (IFulfillmentMetric metric in FulfillmentStates)
                {
                    fulfillmentStates.Add(metric);
                }
                fulfillmentState.InitialStates = fulfillmentStates;

                return fulfillmentState.GetXML().ToString(SaveOptions.None);
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    FulfillmentStates = new List<IFulfillmentMetric>();
                }
                else
                {
                    // The parsed XML must deserialize to a FulfillmentStateFlow or the cast
                    // throws; its initial states become the new list.
                    FulfillmentStateFlow fulfillmentState = (FulfillmentStateFlow)Deserializor.Deserialize(XElement.Parse(value));
                    FulfillmentStates = fulfillmentState.InitialStates.ToList();
                }
            }
        }

        [DataMember]
        public bool HighLevelOnly { get; set; }

        [DataMember]
        public List<Guid> OfferIDs { get; set; }

        [DataMember]
        public Guid? ChannelIDFilter { get; set; }

        [DataMember]
        public Guid? InteractionID { get; set; }

        [DataMember]
        public Guid? OfferID { get; set; }

        [DataMember]
        public Guid? WorkflowAssociationID { get; set; }

        /// <summary>
        /// Starts as an empty list on normal construction; the serialized setter also always
        /// assigns a list.
        /// </summary>
        public List<IFulfillmentMetric> FulfillmentStates { get; set; } = new List<IFulfillmentMetric>();
    }
}
