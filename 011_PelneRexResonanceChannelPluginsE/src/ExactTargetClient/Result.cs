#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
[XmlInclude(typeof(CreateResult))]
[XmlInclude(typeof(UpdateResult))]
[XmlInclude(typeof(DeleteResult))]
[XmlInclude(typeof(PerformResult))]
[XmlInclude(typeof(ConfigureResult))]
[XmlInclude(typeof(ScheduleResult))]
[XmlInclude(typeof(SystemStatusResult))]
public abstract class Result
{
    public string StatusCode { get; set; }

    public string StatusMessage { get; set; }

    public int ErrorCode { get; set; }

    [XmlIgnore]
    public bool ErrorCodeSpecified { get; set; }

    public string RequestID { get; set; }

    public RequestType RequestType { get; set; }

    [XmlIgnore]
    public bool RequestTypeSpecified { get; set; }
}
