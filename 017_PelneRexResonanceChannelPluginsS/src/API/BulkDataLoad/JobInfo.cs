/*
 * Binds the Bulk API's jobInfo XML answer to typed properties, so the job strategies can
 * deserialize the answers to job creation, status reads and closing into one object. Each property
 * maps one child element by name. The XML serializer converts the integer and date elements, and
 * Status mirrors State for readers of job details.
 */
using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// This namespace must equal the one the strategies write into jobInfo request bodies and the
    /// one the answers use, or the serializer will not recognise the root element.
    /// </summary>
    [XmlRoot("jobInfo", Namespace = "http://www.force.com/2009/06/asyncapi/dataload")]
    public class JobInfo
    {
        [XmlElement("id")]
        public string JobId { get; set; }

        [XmlElement("operation")]
        public string Operation { get; set; }

        [XmlElement("object")]
        public string SourceObject { get; set; }

        [XmlElement("state")]
        public string State { get; set; }

        [XmlElement("contentType")]
        public string ContentType { get; set; }

        [XmlElement("numberBatchesTotal")]
        public int NumberBatchesTotal { get; set; }

        [XmlElement("numberRecordsProcessed")]
        public int NumberRecordsProcessed { get; set; }

        [XmlElement("numberRecordsFailed")]
        public int NumberRecordsFailed { get; set; }

        [XmlElement("createdDate")]
        public DateTime CreatedDate { get; set; }

        [XmlElement("numberBatchesCompleted")]
        public int NumberBatchesCompleted { get; set; }

        [XmlElement("numberBatchesFailed")]
        public int NumberBatchesFailed { get; set; }

        [XmlElement("numberRetries")]
        public int NumberRetries { get; set; }

        /// <summary>
        /// Milliseconds the service spent on the job.
        /// </summary>
        [XmlElement("totalProcessingTime")]
        public long TotalProcessingTime { get; set; }

        /// <summary>
        /// The job's state, as the job details show it.
        /// </summary>
        [XmlIgnore]
        public string Status => State;
    }
}
