#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class EmailSendDefinition : APIObject
{
    public string BccEmail { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public SendClassification SendClassification { get; set; }

    public SenderProfile SenderProfile { get; set; }

    [XmlElement("SendDefinitionList")]
    public SendDefinitionList[] SendDefinitionList { get; set; }

    public Email Email { get; set; }

    public bool SuppressTracking { get; set; }

    [XmlIgnore]
    public bool SuppressTrackingSpecified { get; set; }

    public bool IsSendLogging { get; set; }

    [XmlIgnore]
    public bool IsSendLoggingSpecified { get; set; }

    public bool IsMultipart { get; set; }

    [XmlIgnore]
    public bool IsMultipartSpecified { get; set; }

    public bool DeduplicateByEmail { get; set; }

    [XmlIgnore]
    public bool DeduplicateByEmailSpecified { get; set; }

    public long CategoryID { get; set; }

    [XmlIgnore]
    public bool CategoryIDSpecified { get; set; }
}
