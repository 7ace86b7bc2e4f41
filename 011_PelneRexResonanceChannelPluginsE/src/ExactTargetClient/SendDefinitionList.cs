#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class SendDefinitionList : APIObject
{
    public FilterDefinition FilterDefinition { get; set; }

    public string Name { get; set; }

    [XmlElement("Parameters")]
    public APIProperty[] Parameters { get; set; }

    public SendDefinitionListTypeEnum SendDefinitionListType { get; set; }

    [XmlIgnore]
    public bool SendDefinitionListTypeSpecified { get; set; }

    public string CustomObjectID { get; set; }

    public DataSourceTypeEnum DataSourceTypeID { get; set; }

    [XmlIgnore]
    public bool DataSourceTypeIDSpecified { get; set; }

    public bool IsSendable { get; set; }

    [XmlIgnore]
    public bool IsSendableSpecified { get; set; }

    public DataExtensionField SendableDataExtensionField { get; set; }

    public Attribute SendableSubscriberField { get; set; }
}
