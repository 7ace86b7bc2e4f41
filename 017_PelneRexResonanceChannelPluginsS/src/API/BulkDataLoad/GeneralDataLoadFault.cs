using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// The error body the Bulk API answers a failed request with.
    /// </summary>
    [XmlRoot("error", Namespace = "http://www.force.com/2009/06/asyncapi/dataload")]
    public class GeneralDataLoadFault
    {
        [XmlElement("exceptionCode")]
        public string ExceptionCode { get; set; }

        [XmlElement("exceptionMessage")]
        public string ExceptionMessage { get; set; }
    }
}
