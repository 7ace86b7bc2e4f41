#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class DataExtensionField : APIObject
{
    public int Precision { get; set; }

    [XmlIgnore]
    public bool PrecisionSpecified { get; set; }

    public string Name { get; set; }

    public string DefaultValue { get; set; }

    public int MaxLength { get; set; }

    [XmlIgnore]
    public bool MaxLengthSpecified { get; set; }

    public bool IsRequired { get; set; }

    [XmlIgnore]
    public bool IsRequiredSpecified { get; set; }

    public int Ordinal { get; set; }

    [XmlIgnore]
    public bool OrdinalSpecified { get; set; }

    public bool IsPrimaryKey { get; set; }

    [XmlIgnore]
    public bool IsPrimaryKeySpecified { get; set; }

    public DataExtensionFieldType FieldType { get; set; }

    [XmlIgnore]
    public bool FieldTypeSpecified { get; set; }

    public DataExtension DataExtension { get; set; }

    public int Scale { get; set; }

    [XmlIgnore]
    public bool ScaleSpecified { get; set; }
}
