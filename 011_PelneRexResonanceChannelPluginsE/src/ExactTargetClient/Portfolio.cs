#nullable disable
// Stand-in for a type of the partner API's generated SOAP proxy, to which SoapClient and the
// Soap contract in Client.cs belong: only the members that the plugin uses. WCF's XmlSerializer writes it into the SOAP
// messages that SoapClient posts over HTTP(S), and reads it back from the responses.

using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;

[Serializable]
[XmlType(Namespace = "http://exacttarget.com/wsdl/partnerAPI")]
public class Portfolio : APIObject
{
    public ResourceSpecification Source { get; set; }

    public int CategoryID { get; set; }

    [XmlIgnore]
    public bool CategoryIDSpecified { get; set; }

    public string FileName { get; set; }

    public string DisplayName { get; set; }

    public string Description { get; set; }

    public bool IsUploaded { get; set; }

    [XmlIgnore]
    public bool IsUploadedSpecified { get; set; }

    public bool IsActive { get; set; }

    [XmlIgnore]
    public bool IsActiveSpecified { get; set; }

    public int FileWidthPX { get; set; }

    [XmlIgnore]
    public bool FileWidthPXSpecified { get; set; }

    public int FileHeightPX { get; set; }

    [XmlIgnore]
    public bool FileHeightPXSpecified { get; set; }

    public string FileURL { get; set; }
}
