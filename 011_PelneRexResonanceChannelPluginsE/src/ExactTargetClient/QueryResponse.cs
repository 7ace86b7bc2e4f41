#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System.ServiceModel;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[MessageContract(WrapperName = "QueryResponseMsg", WrapperNamespace = "http://exacttarget.com/wsdl/partnerAPI", IsWrapped = true)]
public class QueryResponse
{
    [MessageBodyMember(Namespace = "http://exacttarget.com/wsdl/partnerAPI", Order = 0)]
    public string OverallStatus;

    [MessageBodyMember(Namespace = "http://exacttarget.com/wsdl/partnerAPI", Order = 1)]
    public string RequestID;

    [MessageBodyMember(Namespace = "http://exacttarget.com/wsdl/partnerAPI", Order = 2)]
    [XmlElement("Results")]
    public APIObject[] Results;
}
