/*
 * Carries the filters for a channel overview request as a data contract: the channel, a date
 * range, a single-channel flag, and optional interaction, offer and workflow association IDs.
 * Dates are serialized as UTC through private fields and read in local time through wrapper
 * properties. ReportingMetrics is not a data member itself. SerializeReportingMetrics must run
 * before sending to flatten the list into XML in SerializedFulfillmentStates, and
 * DeserializeReportingMetrics must run after receiving to rebuild it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class ChannelOverviewArgs
    {
        /// <summary>
        /// ID of the channel to get overview
        /// </summary>
        [DataMember]
        public Guid ChannelID { get; set; }

        /// <summary>
        /// Start of date range
        /// </summary>
        [DataMember(Name = "_StartDate")]
        private DateTime _startDate;

        /// <summary>
        /// The setter converts to UTC and the getter converts back to local time, so a value set
        /// here is serialized under _StartDate as UTC.
        /// </summary>
        public DateTime StartDate { get { return _startDate.ToLocalTime(); } set { _startDate = value.ToUniversalTime(); } }

        /// <summary>
        /// End of date range
        /// </summary>
        [DataMember(Name = "_EndDate")]
        private DateTime? _endDate;

        /// <summary>
        /// Uses the same local/UTC conversion as StartDate, but a null passes through unchanged in
        /// both directions.
        /// </summary>
        public DateTime? EndDate { get { if (!_endDate.HasValue) return null; return _endDate.Value.ToLocalTime(); } set { if (!value.HasValue) _endDate = null; else _endDate = value.Value.ToUniversalTime(); } }

        [DataMember]
        public bool IsFilteredOnSingleChannel { get; set; }

        /// <summary>
        /// The filtered interaction ID
        /// </summary>
        [DataMember]
        public Guid? InteractionID { get; set; }

        /// <summary>
        /// The filtered offer ID
        /// </summary>
        [DataMember]
        public Guid? OfferID { get; set; }

        /// <summary>
        /// The filtered interaction's workflow association ID
        /// </summary>
        [DataMember]
        public Guid? WorkflowAssociationID { get; set; }

        /// <summary>
        /// Collection of the interaction's Fulfillment Setting report metric, if enabled.
        /// </summary>
        public List<ReportMetric> ReportingMetrics { get; set; } = new List<ReportMetric>();

        /// <summary>
        /// Serialized string of the ReportingMetrics
        /// </summary>
        [DataMember]
        private string SerializedFulfillmentStates { get; set; }

        /// <summary>
        /// Writes ReportingMetrics into SerializedFulfillmentStates as XML. A null or empty list
        /// gives an empty string, which DeserializeReportingMetrics reads back as no metrics.
        /// </summary>
        public void SerializeReportingMetrics()
        {
            try
            {
                if (ReportingMetrics == null || ReportingMetrics.Count == 0)
                {
                    SerializedFulfillmentStates = string.Empty;
                    return;
                }
                
                // The metrics are copied into a list of ISerializor so that the generic collection
                // serializor can write them out.
                var serializor = new SerializorGenericCollection
                {
                    Objects = new List<ISerializor>(ReportingMetrics)
                };

                SerializedFulfillmentStates = serializor.GetXML().ToString(SaveOptions.None);
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so the caller still sees the failure.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void DeserializeReportingMetrics()
        {
            try
            {
                // The list is replaced before parsing. An empty string, or a failure during
                // parsing, therefore leaves an empty list rather than the earlier metrics.
                ReportingMetrics = new List<ReportMetric>();

                if (!string.IsNullOrEmpty(SerializedFulfillmentStates))
                {
                    // The explicit cast throws when the deserialized object is of another type;
                    // the catch below logs and rethrows the exception.
                    var deserializer = (SerializorGenericCollection)Deserializor.Deserialize(XElement.Parse(SerializedFulfillmentStates));
                    if (deserializer.Objects != null)
                    {
                        foreach (var obj in deserializer.Objects)
                        {
                            // Objects in the collection that are not ReportMetric are skipped
                            // without any error.
                            if (obj is ReportMetric)
                            {
                                ReportingMetrics.Add(obj as ReportMetric);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
