#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
[XmlInclude(typeof(RetrieveOptions))]
[XmlInclude(typeof(CreateOptions))]
[XmlInclude(typeof(UpdateOptions))]
[XmlInclude(typeof(DeleteOptions))]
[XmlInclude(typeof(PerformOptions))]
[XmlInclude(typeof(ConfigureOptions))]
[XmlInclude(typeof(ScheduleOptions))]
[XmlInclude(typeof(ExtractOptions))]
public abstract class Options
{
    public ClientID Client { get; set; }

    [XmlElement("SaveOptions")]
    public SaveOption[] SaveOptions { get; set; }

    public int Priority { get; set; }

    [XmlIgnore]
    public bool PrioritySpecified { get; set; }

    public RequestType RequestType { get; set; }

    [XmlIgnore]
    public bool RequestTypeSpecified { get; set; }
}
