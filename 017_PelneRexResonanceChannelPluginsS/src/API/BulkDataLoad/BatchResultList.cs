using System.Collections.Generic;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// The result ids of a query batch.
    /// </summary>
    [XmlRoot("result-list", Namespace = "http://www.force.com/2009/06/asyncapi/dataload")]
    public class BatchResultList
    {
        [XmlElement("result")]
        public List<string> Results { get; set; } = new List<string>();
    }
}
