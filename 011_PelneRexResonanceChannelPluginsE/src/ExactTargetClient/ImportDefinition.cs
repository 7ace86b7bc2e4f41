#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class ImportDefinition : APIObject
{
    public bool StandardQuotedStrings { get; set; }

    [XmlIgnore]
    public bool StandardQuotedStringsSpecified { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public bool AllowErrors { get; set; }

    [XmlIgnore]
    public bool AllowErrorsSpecified { get; set; }

    public APIObject DestinationObject { get; set; }

    public ImportDefinitionFieldMappingType FieldMappingType { get; set; }

    [XmlIgnore]
    public bool FieldMappingTypeSpecified { get; set; }

    [XmlArrayItem("FieldMap")]
    public FieldMap[] FieldMaps { get; set; }

    public string FileSpec { get; set; }

    public FileType FileType { get; set; }

    [XmlIgnore]
    public bool FileTypeSpecified { get; set; }

    public FileTransferLocation RetrieveFileTransferLocation { get; set; }

    public ImportDefinitionUpdateType UpdateType { get; set; }

    [XmlIgnore]
    public bool UpdateTypeSpecified { get; set; }

    public int HeaderLines { get; set; }

    [XmlIgnore]
    public bool HeaderLinesSpecified { get; set; }
}
