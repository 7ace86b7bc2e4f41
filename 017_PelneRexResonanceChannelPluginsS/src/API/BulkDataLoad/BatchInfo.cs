/*
 * Holds one batch's status as returned by the Bulk API, deserialized from a batchInfo element in
 * the asyncapi dataload XML namespace.
 */
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    [XmlRoot("batchInfo", Namespace = "http://www.force.com/2009/06/asyncapi/dataload")]
    [XmlType("batchInfo", Namespace = "http://www.force.com/2009/06/asyncapi/dataload")]
    public class BatchInfo
    {
        [XmlElement("id")]
        public string Id { get; set; }

        [XmlElement("jobId")]
        public string JobId { get; set; }

        /// <summary>
        /// Queued, InProgress, Completed, Failed or Not Processed.
        /// </summary>
        [XmlElement("state")]
        public string State { get; set; }

        /// <summary>
        /// The property name differs from the XML element name, so renaming the element string
        /// would silently leave this empty.
        /// </summary>
        [XmlElement("stateMessage")]
        public string StatusMessage { get; set; }

        /// <summary>
        /// If the element is missing, the deserializer leaves these counts at zero.
        /// </summary>
        [XmlElement("numberRecordsProcessed")]
        public int NumberRecordsProcessed { get; set; }

        [XmlElement("numberRecordsFailed")]
        public int NumberRecordsFailed { get; set; }
    }
}
