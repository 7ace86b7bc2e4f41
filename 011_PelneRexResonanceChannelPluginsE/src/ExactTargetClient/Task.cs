#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, which the first commit lacks
// (SoapClient and the Soap contract in Client.cs are the first commit's). Written from the
// plugin's callers: only the members they use. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class Task : APIObject
{
}
