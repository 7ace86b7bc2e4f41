#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class DataExtension : APIObject
{
    public DateTimeUnitOfMeasure DataRetentionPeriod { get; set; }

    [XmlIgnore]
    public bool DataRetentionPeriodSpecified { get; set; }

    public int DataRetentionPeriodLength { get; set; }

    [XmlIgnore]
    public bool DataRetentionPeriodLengthSpecified { get; set; }

    public bool RowBasedRetention { get; set; }

    [XmlIgnore]
    public bool RowBasedRetentionSpecified { get; set; }

    public bool ResetRetentionPeriodOnImport { get; set; }

    [XmlIgnore]
    public bool ResetRetentionPeriodOnImportSpecified { get; set; }

    public bool DeleteAtEndOfRetentionPeriod { get; set; }

    [XmlIgnore]
    public bool DeleteAtEndOfRetentionPeriodSpecified { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public bool IsSendable { get; set; }

    [XmlIgnore]
    public bool IsSendableSpecified { get; set; }

    public DataExtensionField SendableDataExtensionField { get; set; }

    public Attribute SendableSubscriberField { get; set; }

    public DataExtensionTemplate Template { get; set; }

    public long CategoryID { get; set; }

    [XmlIgnore]
    public bool CategoryIDSpecified { get; set; }

    [XmlArrayItem("Field")]
    public DataExtensionField[] Fields { get; set; }
}
