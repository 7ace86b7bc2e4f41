/*
 * Wraps the repeated batchInfo elements of a batchInfoList response into one list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    [XmlRoot("batchInfoList", Namespace = "http://www.force.com/2009/06/asyncapi/dataload")]
    public class BatchInfoList
    {
        /// <summary>
        /// The initializer keeps the list non-null when the response holds no batches.
        /// </summary>
        [XmlElement("batchInfo")]
        public List<BatchInfo> Batches { get; set; } = new List<BatchInfo>();
    }
}
