#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class ImportResultsSummary : APIObject
{
    public string ImportDefinitionCustomerKey { get; set; }

    public string DestinationID { get; set; }

    public int NumberSuccessful { get; set; }

    [XmlIgnore]
    public bool NumberSuccessfulSpecified { get; set; }

    public int NumberDuplicated { get; set; }

    [XmlIgnore]
    public bool NumberDuplicatedSpecified { get; set; }

    public int NumberErrors { get; set; }

    [XmlIgnore]
    public bool NumberErrorsSpecified { get; set; }

    public string ImportType { get; set; }

    public string ImportStatus { get; set; }

    public int TaskResultID { get; set; }

    [XmlIgnore]
    public bool TaskResultIDSpecified { get; set; }
}
