using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// The detail of a failed sign-in (the partner API's LoginFault).
    /// </summary>
    [XmlRoot("LoginFault", Namespace = "urn:fault.partner.soap.sforce.com")]
    public class LoginFault
    {
        [XmlElement("exceptionCode")]
        public string ExceptionCode { get; set; }

        [XmlElement("exceptionMessage")]
        public string ExceptionMessage { get; set; }
    }
}
